using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.MorphBallEye;

/// <summary>
/// A mount's pixel offset paired with the animation segment that shows its facing.
/// </summary>
internal readonly partial record struct MorphBallEyeMountDefinition(
    Offset16<RoomPixels> Offset,
    MorphBallEyeSegment Animation) : IStateGraphNode;
