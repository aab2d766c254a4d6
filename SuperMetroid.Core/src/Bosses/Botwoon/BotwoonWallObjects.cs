/*
 * Spawns the wall object at Botwoon's wall block, choosing between an instant clear and the
 * crumble sequence.
 */
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Bosses.Botwoon;

/// <summary>Spawns the object that clears or crumbles Botwoon's corridor wall.</summary>
[StateGraph]
internal sealed partial class BotwoonWallObjects(RoomObjectPlaceList places)
{
    public void Spawn(RoomLevelData level, BotwoonWallMutation mutation)
    {
        Ensure.NotNull(level);

        // Any mutation value other than Clear leads to the crumble.
        RoomObjectBehaviour behaviour = mutation == BotwoonWallMutation.Clear
            ? new TerrainChangeObject(BotwoonWallMutationDefinitions.Clear)
            : new BotwoonWallCrumbleObject();

        var block = level.GridBlock(BotwoonWallMutationDefinitions.Block);
        // When Spawn returns no place, nothing is spawned and the chosen behaviour is dropped.
        if (places.Spawn() is {} place)
        {
            // The block is set before Become hands over the behaviour.
            place.Block = block;
            place.Become(behaviour);
        }
    }
}
