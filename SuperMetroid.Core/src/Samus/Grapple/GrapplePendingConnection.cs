using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Grapple;

/// <summary>
/// A grapple connection waiting to be made: the pose, the kind of connection and the
/// <see cref="Previous"/> position.
/// </summary>
public readonly partial record struct GrapplePendingConnection(
    SamusPoseId Pose,
    GrappleConnectionKind Kind,
    Position16<RoomPixels> Previous);
