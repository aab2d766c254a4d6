/*
 * Fixed counts of health bands and step lengths for Phantoon's colour fades.
 */
namespace SuperMetroid.Core.Bosses.Phantoon;

public static partial class PhantoonColorDefinitions
{
    public const int HealthBandCount = 8;
    public const int BodyFadeSteps = 12;
    public const int FlameRainFadeInSteps = 1;
    public const int PowerOnSteps = 12;
}
