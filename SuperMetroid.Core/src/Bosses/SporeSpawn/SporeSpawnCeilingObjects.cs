/*
 * Places a ceiling terrain change in the room. Spawn looks up the mutation's change and converts
 * the fixed ceiling block through the level grid. It then takes a place from the shared list, sets
 * its block and turns it into a terrain change object.
 */
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.SporeSpawn;

[StateGraph]
internal sealed partial class SporeSpawnCeilingObjects : IStateGraphNode
{
    private RoomObjectPlaceList places;

    public SporeSpawnCeilingObjects(RoomObjectPlaceList places)
    {
        this.places = places;
    }

    public void Spawn(RoomLevelData level, SporeSpawnCeilingMutation mutation)
    {
        Ensure.NotNull(level);
        TerrainChange change = SporeSpawnCeilingMutationDefinitions.Changes[mutation];
        Position16<RoomBlocks> block = level.GridBlock(SporeSpawnCeilingMutationDefinitions.Block);
        RoomObjectPlace? place = places.Spawn();
        // When the list yields no place, the mutation is dropped without error.
        if (place is null)
        {
            return;
        }

        place.Block = block;
        place.Become(new TerrainChangeObject(change));
    }
}
