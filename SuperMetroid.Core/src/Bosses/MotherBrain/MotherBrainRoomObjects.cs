/*
 * Spawns a room object that applies a requested terrain change at one block of Mother Brain's
 * room. It claims a free place from the shared list, sets its block from the level grid and turns
 * it into a terrain-change object. For mutations listed in BlockSetups, currently just the escape
 * door, it also writes each shape cell's collision.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal sealed partial class MotherBrainRoomObjects(RoomObjectPlaceList places) {
    private static readonly Dictionary<MotherBrainRoomMutation, RoomBlockShape> BlockSetups = new() {
        [MotherBrainRoomMutation.EscapeDoor] = MotherBrainRoomMutationDefinitions.EscapeDoorSetup
    };

    private readonly RoomObjectPlaceList places = places;
    public void Spawn(RoomLevelData level, MotherBrainRoomChangeRequest request) {
        Ensure.NotNull(level, nameof(level));
        Ensure.NotNull(request, nameof(request));

        TerrainChange change = request.Change;
        RoomObjectPlace? place = places.Spawn();
        // If the list has no free place, the request is dropped and no cells are written.
        if (place is null) return;

        place.Block = level.GridBlock(request.Block);
        place.Become(new TerrainChangeObject(change));
        if (request is MotherBrainMutationRequest mutationRequest
            && BlockSetups.TryGetValue(mutationRequest.Mutation, out RoomBlockShape? shape)) {
            foreach (RoomBlockShapeCell cell in shape.Cells) {
                // Cell offsets are added to the placed block, so the escape door fills the anchor
                // and the three blocks at offsets 1 to 3.
                SetUpCell(level, place.Block + cell.Cell, cell.Collision);
            }
        }
    }

    private static void SetUpCell(RoomLevelData level, Position16<RoomBlocks> block, RoomCollisionType collision) {
        // Extension cells get collision plus the extension behavior; the door block cell is
        // written as an escape door block.
        if (MotherBrainRoomMutationDefinitions.EscapeDoorSetupBehaviors.TryGetValue(collision, out RoomBlockBehavior behavior)) {
            level.SetObjectCollisionAndBehavior(block, collision, behavior);
        } else {
            RoomObjectLevelWrites.WriteDoorBlock(level, block, MotherBrainDeathDefinitions.EscapeDoor);
        }
    }
}
