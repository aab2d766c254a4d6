using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Earthquakes;

/// <summary>
/// The amplitude in screen pixels and the enemy reaches each direction can take.
/// </summary>
[StateGraphCatalog]
public static partial class EarthquakeShakeDefinitions
{
    /// <summary>Each strength's amplitude in screen pixels.</summary>
    public static IReadOnlyDictionary<EarthquakeStrength, int> Pixels { get; } =
        new Dictionary<EarthquakeStrength, int>
        {
            [EarthquakeStrength.Light] = 1,
            [EarthquakeStrength.Medium] = 2,
            [EarthquakeStrength.Strong] = 3,
        };

    /// <summary>The directions that shake the camera side to side.</summary>
    public static IReadOnlySet<EarthquakeDirection> HorizontalDirections { get; } =
        new HashSet<EarthquakeDirection>
        {
            EarthquakeDirection.Horizontal,
            EarthquakeDirection.Diagonal,
        };

    /// <summary>The directions that shake the camera up and down.</summary>
    public static IReadOnlySet<EarthquakeDirection> VerticalDirections { get; } =
        new HashSet<EarthquakeDirection>
        {
            EarthquakeDirection.Vertical,
            EarthquakeDirection.Diagonal,
        };

    /// <summary>Those reaches carry the terrain the player stands on.</summary>
    public static IReadOnlySet<EarthquakeReach> RoomBlockReaches { get; } =
        new HashSet<EarthquakeReach>
        {
            EarthquakeReach.RoomBlocks,
            EarthquakeReach.RoomBlocksAndScenery,
            EarthquakeReach.RoomBlocksSceneryAndEnemies,
        };

    /// <summary>Those reaches carry scenery drawn above.</summary>
    public static IReadOnlySet<EarthquakeReach> SceneryReaches { get; } =
        new HashSet<EarthquakeReach>
        {
            EarthquakeReach.RoomBlocksAndScenery,
            EarthquakeReach.RoomBlocksSceneryAndEnemies,
            EarthquakeReach.SceneryAndEnemies,
        };

    /// <summary>Those reaches carry enemies onto the shaking terrain.</summary>
    public static IReadOnlySet<EarthquakeReach> EnemyReaches { get; } =
        new HashSet<EarthquakeReach>
        {
            EarthquakeReach.RoomBlocksSceneryAndEnemies,
            EarthquakeReach.SceneryAndEnemies,
        };
}

/// <summary>
/// A room's shake as whole room pixels and background pixels, signed by direction.
/// </summary>
internal readonly partial record struct RoomShakeDefinition(
    Offset16<RoomPixels> Foreground,
    Offset16<BackgroundPixels> Background,
    Offset16<RoomPixels> Projectile
);
