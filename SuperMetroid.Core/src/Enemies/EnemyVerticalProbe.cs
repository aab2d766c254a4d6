using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies;

/// <summary>
/// Target of a vertical terrain probe and the span block that applies there.
/// </summary>
internal readonly partial record struct EnemyVerticalProbe
{
	/// <summary>
	/// Both targets are in room pixels, the same space EnemyView compares against the camera
	/// position.
	/// </summary>
	public required Position16<RoomPixels> TargetCenter { get; init; }

	public required Position16<RoomPixels> TargetEdge { get; init; }

	public required bool MovingUp { get; init; }

	public required EnemyTerrainSpanBlock SpanBlock { get; init; }
}
