/*
 * Starts room earthquakes on behalf of projectiles by handing a shake to the shared room
 * earthquake.
 */
namespace SuperMetroid.Core.Samus.Projectiles;

using SuperMetroid.Core.Earthquakes;
using SuperMetroid.Core.Fx;

/// <summary>
/// Owns projectile-driven room quakes.
/// </summary>
internal sealed partial class ProjectileEarthquakes : IStateGraphNode
{
    private readonly RoomEarthquake _roomEarthquake;

    public ProjectileEarthquakes(RoomEarthquake roomEarthquake)
    {
        _roomEarthquake = Ensure.NotNull(roomEarthquake, nameof(roomEarthquake));
    }

    /// <summary>
    /// The shake comes from the caller, and the fixed 30 is always passed with it as the second
    /// argument of Start.
    /// </summary>
    internal void RequestSuperMissileEarthquake(EarthquakeShake shake)
    {
        _roomEarthquake.Start(shake, 30);
    }
}
