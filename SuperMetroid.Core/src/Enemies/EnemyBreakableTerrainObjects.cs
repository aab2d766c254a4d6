using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies;

/// <summary>
/// Verbs for changing terrain through enemy-owned room objects.
/// </summary>
internal sealed partial class EnemyBreakableTerrainObjects : IStateGraphNode
{
    private readonly RoomObjectPlaceList _places;

    internal EnemyBreakableTerrainObjects(RoomObjectPlaceList places)
    {
        _places = places;
    }

    public void SpawnEnemyBreakableBlock(RoomLevelData level, Position16<RoomBlocks> position)
    {
        // Checked before Spawn so a null level fails without using up a place.
        Ensure.NotNull(level);
        var place = _places.Spawn();
        // When Spawn returns null, nothing changes, and the collision stays as it was.
        if (place is null)
            return;
        place.Block = position;
        // Engine: enemy breakable terrain emits the ordinary CmdBreakBlock_Part1
        // terrain-change object.
        place.Become(new TerrainChangeObject(ScriptedTerrainChangeDefinitions.EnemyBreakableBlockBreak));
        level.SetCollision(position, RoomCollisionType.Air);
    }
}
