using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.Ridley;

/// <summary>
/// Ridley's fade timings: the body fade's shade count and updates per shade,
/// and the hold before the roar.
/// </summary>
public static partial class RidleyShadeDefinitions
{
    /// <summary>
    /// Sixteen shades at two updates each give a 32-update body fade.
    /// </summary>
    public const int BodyFadeShadeCount = 16;
    public const int BodyFadeShadeUpdates = 2;
    public const int BeforeRoarUpdates = 5;
}
