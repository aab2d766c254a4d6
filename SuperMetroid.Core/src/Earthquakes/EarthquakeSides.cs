using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Earthquakes;

/// <summary>
/// Places a shake's displacement on the side of the swing the screen is showing; the shake tables
/// are in EarthquakeShakeDefinitions.
/// </summary>
public static partial class EarthquakeSides
{
    /// <summary>
    /// The far side shows the displacement as it is, the near side the same displacement turned
    /// the other way, so the screen swings about its resting place.
    /// </summary>
    internal static Offset16<TSpace> Showing<TSpace>(EarthquakeSide side, Offset16<TSpace> displacement)
        where TSpace : ISpatialSpace =>
        side == EarthquakeSide.Far ? displacement : -displacement;
}
