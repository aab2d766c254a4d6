using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Fx;

/// <summary>
/// One evaluated frame of a room-shake effect's scroll contribution.
/// <para>Each axis carries a signed integer scroll component that
/// composes into the room-wide scroll offset by signed addition with the caller's base
/// offset.</para>
/// </summary>
/// <param name="Foreground">
/// Signed foreground scroll contribution in room pixels.
/// </param>
/// <param name="Background">
/// Signed background scroll contribution in background pixels.
/// </param>
public readonly partial record struct RoomShakeFrameResult(
	Offset16<RoomPixels> Foreground,
	Offset16<BackgroundPixels> Background) : IStateGraphNode;
