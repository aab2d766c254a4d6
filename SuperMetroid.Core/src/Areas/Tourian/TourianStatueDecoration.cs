namespace SuperMetroid.Core.Areas.Tourian;

using SuperMetroid.Core;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Spatial;

// A decorative projectile item of the statue. It holds the projectile kind, the animation segment it plays and its place
// in the room.
internal sealed partial record TourianStatueDecoration(
	RoomEnemyProjectileKind Kind,
	TourianStatueProjectileSegment Segment,
	Position16<RoomPixels> Place);

/// <summary>
/// Entries spawn in list order, base first, so reordering changes which decoration appears first.
/// Each pairs a projectile kind with the segment it plays and a place in room pixels.
/// </summary>
internal static partial class TourianStatueDecorationDefinitions
{
	// The decorations in the order they are spawned.
	internal static IReadOnlyList<TourianStatueDecoration> SpawnOrder { get; } = Array.AsReadOnly(new TourianStatueDecoration[]
	{
		new(RoomEnemyProjectileKind.TourianStatueBaseDecoration,
			TourianStatueProjectileSegment.BaseDecoration,
			new Position16<RoomPixels>(120, 184)),
		new(RoomEnemyProjectileKind.TourianStatueRidley,
			TourianStatueProjectileSegment.Ridley,
			new Position16<RoomPixels>(142, 85)),
		new(RoomEnemyProjectileKind.TourianStatuePhantoon,
			TourianStatueProjectileSegment.Phantoon,
			new Position16<RoomPixels>(132, 136)),
	});
}
