namespace SuperMetroid.Core.Bosses.Ridley;

using SuperMetroid.Core.Earthquakes;
using SuperMetroid.Core.Spatial;

/// <summary>How long the room shakes when he hits a wall, how fast he must be going for it to count, and the shake itself.</summary>
internal static partial class RidleyWallImpactDefinitions
{
    /// <summary>The countdown the shudder is timed by.</summary>
    public const int Duration = 12;

    /// <summary>The speed he must reach for the impact to count, two and a half pixels per frame.</summary>
    public static readonly SignedEightEight MinimumSpeed = SignedEightEight.FromPixelFraction(5, 2);

    /// <summary>The earthquake his impact sets off.</summary>
    public static readonly EarthquakeShake Earthquake =
        new(EarthquakeStrength.Strong, EarthquakeDirection.Horizontal, EarthquakeReach.SceneryAndEnemies);
}
