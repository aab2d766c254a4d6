using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Enemies;

/// <summary>Terrain facts needed by enemy destruction scripts.</summary>
public static partial class EnemyBreakableTerrain
{
    /// <summary>
    /// Whether an enemy can destroy this spike reaction block.
    /// </summary>
    public static bool IsEnemyBreakable(SpikeReaction spike) => spike.BreaksUnderEnemies;
}
