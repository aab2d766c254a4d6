/*
 * Defines the collision cells that each arena mutation draws, as offsets from an anchor. Bridge
 * shapes are a single row, and wall shapes are three columns by eight rows built with WallColumn.
 * Shapes maps five mutations to these shapes and is the table the draw family and terrain changes
 * are built from.
 */
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Crocomire;

[StateGraph]
internal static partial class CrocomireArenaObjectDrawDefinitions
{
	/// <summary>
	/// Ten Air cells at offsets (0,0) through (9,0), the same count as BridgeBlockCount, so one
	/// draw empties the whole bridge row.
	/// </summary>
	private static readonly RoomBlockShape ClearedBridge = new([
		new(new(0, 0), RoomCollisionType.Air),
		new(new(1, 0), RoomCollisionType.Air),
		new(new(2, 0), RoomCollisionType.Air),
		new(new(3, 0), RoomCollisionType.Air),
		new(new(4, 0), RoomCollisionType.Air),
		new(new(5, 0), RoomCollisionType.Air),
		new(new(6, 0), RoomCollisionType.Air),
		new(new(7, 0), RoomCollisionType.Air),
		new(new(8, 0), RoomCollisionType.Air),
		new(new(9, 0), RoomCollisionType.Air),
	]);
	/// <summary>
	/// Single-cell shape that sets one block to SolidBlock, whereas ClearedBridgeBlock sets one
	/// block to Air.
	/// </summary>
	private static readonly RoomBlockShape CrumblingBridgeBlock = new([new(new(0, 0), RoomCollisionType.SolidBlock)]);
	private static readonly RoomBlockShape ClearedBridgeBlock = new([new(new(0, 0), RoomCollisionType.Air)]);

	/// <summary>
	/// Columns 0, 1 and 2 each give eight cells, so the wall is 24 Air cells, three wide and eight
	/// tall.
	/// </summary>
	private static readonly RoomBlockShape ClearedWall = new(
		WallColumn(0, RoomCollisionType.Air)
			.Concat(WallColumn(1, RoomCollisionType.Air))
			.Concat(WallColumn(2, RoomCollisionType.Air))
			.ToArray()
	);
	/// <summary>
	/// Same 3-by-8 footprint as ClearedWall but SolidBlock, so creating and clearing the invisible
	/// wall touch exactly the same cells.
	/// </summary>
	private static readonly RoomBlockShape SolidWall = new(
		WallColumn(0, RoomCollisionType.SolidBlock)
			.Concat(WallColumn(1, RoomCollisionType.SolidBlock))
			.Concat(WallColumn(2, RoomCollisionType.SolidBlock))
			.ToArray()
	);

	/// <summary>
	/// Its keys also decide which mutations get an entry in CrocomireArenaDraws.Changes; a mutation
	/// left out here gets no terrain change.
	/// </summary>
	internal static readonly Dictionary<CrocomireArenaMutation, RoomBlockShape> Shapes = new()
	{
		[CrocomireArenaMutation.ClearBridge] = ClearedBridge,
		[CrocomireArenaMutation.CrumbleBridgeBlock] = CrumblingBridgeBlock,
		[CrocomireArenaMutation.ClearBridgeBlock] = ClearedBridgeBlock,
		[CrocomireArenaMutation.ClearInvisibleWall] = ClearedWall,
		[CrocomireArenaMutation.CreateInvisibleWall] = SolidWall,
	};

	/// <summary>
	/// Returns eight cells in rows 0 to 7 of the given column, all with one collision type; for
	/// example, column 2 gives (2,0) through (2,7).
	/// </summary>
	private static RoomBlockShapeCell[] WallColumn(
		int column,
		RoomCollisionType collision
	) =>
	[
		new(new(column, 0), collision),
		new(new(column, 1), collision),
		new(new(column, 2), collision),
		new(new(column, 3), collision),
		new(new(column, 4), collision),
		new(new(column, 5), collision),
		new(new(column, 6), collision),
		new(new(column, 7), collision),
	];
}
