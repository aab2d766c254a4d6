namespace SuperMetroid.Core.Bosses.MotherBrain;

using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

/// <summary>
/// Terrain-change objects for the Baby Metroid wall: applies a <see cref="RoomBlockShape"/>
/// to level collision at a world block and records one place object per spawn. Tile writes
/// go through <see cref="RoomLevelData.SetCollision"/>.
/// </summary>
internal sealed partial class BabyMetroidWallObjects : IStateGraphNode
{
    private RoomObjectPlaceList places;

    public BabyMetroidWallObjects(RoomObjectPlaceList places) => this.places = places;

    /// <summary>Records a terrain-change place at the request's block and writes the
    /// mutation's shape cells into the level's collision grid at the request's block
    /// offsets. Nothing is written when no place is available.</summary>
    public void Spawn(RoomLevelData level, RoomObjectSpawnRequest<BabyMetroidWallMutation> request)
    {
        Ensure.NotNull(level);
        RoomBlockShape shape = BabyMetroidWallMutationDefinitions.Shapes[request.RoomObject];
        RoomObjectPlace? place = this.places.Spawn();
        // With no free place the spawn is dropped before any collision write, so the wall never
        // changes without a recorded place.
        if (place is null)
        {
            return;
        }

        place.Block = level.GridBlock(request.Block);
        place.Become(new TerrainChangeObject(TerrainChange.MadeAtSpawn));
        foreach (RoomBlockShapeCell cell in shape.Cells)
        {
            // Offsets are added to the request block before grid mapping: request (5, 2) plus cell
            // (0, 3) targets block (5, 5).
            Position16<RoomBlocks> targetBlock = level.GridBlock(request.Block + cell.Cell);
            level.SetCollision(targetBlock, cell.Collision);
        }
    }
}
