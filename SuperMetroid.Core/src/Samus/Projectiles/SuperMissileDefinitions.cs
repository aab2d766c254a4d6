using SuperMetroid.Core.Earthquakes;

namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// Super Missile's data-side values.
/// </summary>
public static partial class SuperMissileDefinitions
{
    /// <summary>The admission limit.</summary>
    public const int AdmissionLimit = 4;

    /// <summary>The speed of a fast link.</summary>
    public const int FastLinkSpeed = 11;

    /// <summary>The shortfall of a fast link.</summary>
    public const int FastLinkShortfall = 10;

    /// <summary>The duration of the aftermath earthquake.</summary>
    public const int EarthquakeDuration = 30;

    /// <summary>
    /// The shake requested when a Super Missile hits a wall.
    /// </summary>
    public static readonly EarthquakeShake WallImpactEarthquake
        = new(EarthquakeStrength.Light, EarthquakeDirection.Diagonal, EarthquakeReach.RoomBlocksSceneryAndEnemies);

    /// <summary>
    /// The shake requested when a Super Missile hits an enemy.
    /// </summary>
    public static readonly EarthquakeShake EnemyHitEarthquake
        = new(EarthquakeStrength.Light, EarthquakeDirection.Horizontal, EarthquakeReach.RoomBlocksSceneryAndEnemies);
}
