using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies;

/// <summary>A placement starts from an absolute whole, carrying forward its current
/// subpixels.</summary>
public sealed partial record EnemyPlacedAt(Position16<RoomPixels> Position) : EnemyPlacing {
    /// <summary>
    /// Only the whole part is replaced, and current's subpixels are kept as they were.
    /// </summary>
    internal override FixedPosition<RoomPixels> Place(FixedPosition<RoomPixels> current)
        => current.WithWhole(Position);
}
