using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Fireflea;

/// <summary>
/// Live flight and animation state of a fireflea.
/// </summary>
public sealed partial class FirefleaEnemyState
{
    internal FirefleaEnemyState(FirefleaFlightState flight)
    {
        // A fireflea always has a flight; null is rejected here.
        Flight = Ensure.NotNull(flight, nameof(flight));
    }

    /// <summary>
    /// Set right after construction when the fireflea spawns; it must not be read before that.
    /// </summary>
    internal AnimationPlayback<FirefleaSegment> Playback { get; set; }

    public FirefleaFlightState Flight { get; }
}
