using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>Fixed values used while Kraid rises.</summary>
internal static partial class KraidRiseDefinitions
{
    /// <summary>The tremble shown while Kraid rises.</summary>
    internal static readonly Earthquakes.EarthquakeShake RiseShake = new(
        Earthquakes.EarthquakeStrength.Medium,
        Earthquakes.EarthquakeDirection.Diagonal,
        Earthquakes.EarthquakeReach.RoomBlocks);
}
