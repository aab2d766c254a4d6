using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Crocomire;

/// <summary>
/// Room-object places for the Crocomire arena that spawn terrain-change objects.
/// </summary>
/// <param name="places">Spawn points defined by the arena room.</param>
[StateGraph]
internal sealed partial class CrocomireArenaObjects(RoomObjectPlaceList places) : IStateGraphNode
{
	/// <summary>
	/// Spawns one terrain-change object at <paramref name="request"/> according to its room object.
	/// </summary>
	/// <param name="level">Root level geometry source.</param>
	/// <param name="request">Which room object and block to spawn.</param>
	public void Spawn(RoomLevelData level, RoomObjectSpawnRequest<CrocomireArenaMutation> request)
	{
		Ensure.NotNull(level, nameof(level));
		// The change and block are resolved before a slot is taken, so a failing lookup or
		// conversion never reaches places.Spawn().
		TerrainChange change = CrocomireArenaDraws.Changes[request.RoomObject];
		Position16<RoomBlocks> block = level.GridBlock(request.Block);
		RoomObjectPlace? place = places.Spawn();
		// No free slot means the request is dropped silently; the caller gets no signal.
		if (place == null)
		{
			return;
		}

		place.Block = block;
		place.Become(new TerrainChangeObject(change));
	}
}
