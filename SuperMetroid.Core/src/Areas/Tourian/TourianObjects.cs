namespace SuperMetroid.Core.Areas.Tourian;

using SuperMetroid.Core;

using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Rooms.LevelData;

using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

/// <summary>
/// Spawns Tourian's room objects: the metroid-clearance check, the old
/// escape shaft wall, escape's acid rise and the access floor.
/// </summary>
internal sealed partial class TourianObjects
{
		private readonly IRoomSamusAccess _samus;

		private readonly IRoomObjectEnemyEffects _enemies;

		private readonly IRoomLiquid _roomFx;

		private readonly RoomObjectPlaceList _places;

		internal TourianObjects
				(IRoomSamusAccess samus,
						IRoomObjectEnemyEffects enemies,
						IRoomLiquid roomFx,
						RoomObjectPlaceList places)
		{
				this._samus       = samus;
				this._enemies     = enemies;
				this._roomFx      = roomFx;
				this._places      = places;
		}

		/// <summary>
		/// Wires the metroid-clearance check to the place that holds it.
		/// </summary>
		internal static void SetupMetroidsCleared(RoomObjectPlace place,
				WatchedMetroidRoom placed)
		{
				Ensure.NotNull(place, nameof(place));
				// Ensure.NotNull is used inline here, so the checked value is passed on to read
				// Cleared.
				place.Become
						(new MetroidRoomClearanceObject
								((Ensure.NotNull(placed, nameof(placed))).Cleared));
		}

		/// <summary>
		/// Posts the old escape shaft wall on a passable block.
		/// </summary>
		public void SpawnOldTourianEscapeShaftWall(RoomLevelData level)
		{
				Ensure.NotNull(level, nameof(level));
				Position16<RoomBlocks> block = level!.GridBlock
						(new Position16<RoomBlocks>(16, 135));
				// Spawn yields null when no place is free; the object is then not posted and
				// nothing is reported.
				RoomObjectPlace? place = _places.Spawn();
				if (place == null)
				{
						return;
				}
				// The block is set before SetupPassableBlock, which receives the place with its
				// block already in place.
				place.Block = block;
				DoorObjects.SetupPassableBlock(level, place);
				// This cast throws InvalidCastException if the enemy-effects instance does not
				// also implement IOldTourianWallExplosion.
				place.Become
						(new OldTourianWallObject
								(_samus, (IOldTourianWallExplosion)_enemies));
		}

		/// <summary>
		/// Posts escape's acid rise, driven by <c>_roomFx</c>.
		/// </summary>
		public void SpawnEscapeAcidRise(RoomLevelData level)
		{
				Ensure.NotNull(level, nameof(level));
				Position16<RoomBlocks> block = level!.GridBlock
						(new Position16<RoomBlocks>(16, 16));
				RoomObjectPlace? place = _places.Spawn();
				if (place == null)
				{
						return;
				}
				place.Block = block;
				DoorObjects.SetupPassableBlock(level, place);
				place.Become(new EscapeAcidRiseObject(_samus, _roomFx));
		}

		/// <summary>
		/// Posts Tourian's access-floor edit for <paramref name="floor"/>.
		/// </summary>
		public void SpawnTourianAccess
				(RoomLevelData level, TourianAccessFloor floor)
		{
				// The terrain change is looked up before a place is taken, so a full list still
				// runs the lookup.
				TerrainChange change = TourianAccessFloors.ForState(floor);
				RoomObjectPlace? place = _places.Spawn();
				if (place == null)
				{
						return;
				}
				// Unlike the other spawners, this one does not check level for null first.
				place.Block = level!.GridBlock
						(TourianAccessObjectDefinitions.FloorBlock);
				place.Become(new TerrainChangeObject(change));
		}
}
