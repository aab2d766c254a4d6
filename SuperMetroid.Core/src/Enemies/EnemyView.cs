/*
 * Tests room-pixel points against the camera's 256-pixel view square, optionally widened by a
 * margin, and deletes enemy projectiles whose whole-pixel position falls outside it.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies;

/// <summary>
/// The camera's view square, <see cref="Extent"/> pixels on each axis, used to
/// decide whether enemies and enemy projectiles are on screen.
/// </summary>
internal static partial class EnemyView
{
	internal const int Extent = 256;

	internal static bool Contains(Position16<RoomPixels> point, Position16<RoomPixels> camera)
		=> ContainsWithMargin(point, camera, 0);

	/// <summary>
	/// A positive margin lets a point that far beyond any side of the square still count, so a
	/// margin of 8 accepts a point 8 pixels left of the camera.
	/// </summary>
	internal static bool ContainsWithMargin(
		Position16<RoomPixels> point,
		Position16<RoomPixels> camera,
		int margin)
		=> !CameraPastRoomEdge.LiesBefore(point.X + margin, camera.X)
			&& !CameraPastRoomEdge.LiesBefore(camera.X + Extent + margin, point.X)
			&& !CameraPastRoomEdge.LiesBefore(point.Y + margin, camera.Y)
			&& !CameraPastRoomEdge.LiesBefore(camera.Y + Extent + margin, point.Y);

	internal static bool ContainsBeforeFarEdges(
		Position16<RoomPixels> point,
		Position16<RoomPixels> camera)
	{
		// Uses plain subtraction instead of the edge comparison, so the far edges are excluded:
		// camera X 100 and point X 356 give dx 256, which fails.
		int dx = point.X - camera.X;
		return dx >= 0 && dx < Extent && (point.Y - camera.Y) is >= 0 and < Extent;
	}

	internal static void DeleteOutside(EnemyProjectile projectile, Position16<RoomPixels> camera)
	{
		if (!Contains(projectile.Position.Whole, camera))
			projectile.Delete();
	}
}
