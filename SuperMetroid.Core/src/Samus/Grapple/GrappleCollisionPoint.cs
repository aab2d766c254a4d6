using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Grapple;

/// <summary>
/// The shared pixel probe coordinate and enclosing block cell used by grapple
/// hazard and collision routines.
/// </summary>
internal readonly partial record struct GrappleCollisionPoint(
    Position16<RoomPixels> Pixel,
    Position16<RoomBlocks> Block);
