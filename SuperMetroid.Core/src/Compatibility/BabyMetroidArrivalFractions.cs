using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The home's own graph spells the projection by hand; this is the same sum as a method, since a
/// lambda cannot appear in the graph.
/// </summary>
public static partial class BabyMetroidArrivalFractions
{
    /// <summary>
    /// The hatchling's position before its first frame: the whole pixels where the shell was left,
    /// the fractions it had in its arrival room.
    /// </summary>
    public static FixedPosition<RoomPixels> StartingPosition(
        Position16<RoomPixels> arrival,
        FixedPosition<RoomPixels> leftInPlace
    ) => FixedPosition<RoomPixels>.FromWhole(arrival).WithFractionsOf(leftInPlace);
}
