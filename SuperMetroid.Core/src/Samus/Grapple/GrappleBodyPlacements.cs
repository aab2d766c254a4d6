using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Grapple;

/// <summary>
/// Maps rope directions to the separate body placement tables.
/// </summary>
internal static partial class GrappleBodyPlacements {
    /// <summary>
    /// The body offset selected by direction and facing.
    /// </summary>
    internal static Offset16<RoomPixels> Offset(GrappleSwingDirection direction, SamusFacingDirection facing) =>
        (facing == SamusFacingDirection.Left ? GrappleBodyPlacementDefinitions.LeftOffsets : GrappleBodyPlacementDefinitions.RightOffsets)[
            direction.Number];
}
