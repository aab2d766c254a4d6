/*
 * Counts, in updates, that pace Norfair Ridley's reveal steps and the delays around them.
 */
namespace SuperMetroid.Core.Bosses.Ridley;

public static partial class NorfairRidleyRevealDefinitions
{
    public const int RevealStepCount = 15;
    public const int RevealStepUpdates = 3;
    public const int RevealDelayUpdates = 171;
    public const int BeforeFirstStepUpdates = 1;
}
