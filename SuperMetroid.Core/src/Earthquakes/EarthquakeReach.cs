namespace SuperMetroid.Core.Earthquakes;

/// <summary>Which layers a shake carries: the room's blocks, the scenery drawn above, and the enemies.</summary>
public enum EarthquakeReach
{
    RoomBlocks,
    RoomBlocksAndScenery,
    RoomBlocksSceneryAndEnemies,
    SceneryAndEnemies,
}
