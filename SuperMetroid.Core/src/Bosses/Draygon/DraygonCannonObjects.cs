/*
 * Places a Draygon wall cannon in a room by turning the object slot into a cannon object. For a
 * live start, it also gives the cannon block live terrain and the block below it a live extension.
 * Destroyed terrain is written through a separate static helper, and disabling a cannon is handed
 * on to the enemy effects passed to the constructor.
 */
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Draygon;

/// <summary>
/// Draygon sets a world cannon as one oriented object at the shield block. Spark draws
/// follow the original orientation: right uses block X +0/+1 and column Y 0/+1; left
/// uses block X +0/-1 and column Y 0/+1.
/// </summary>
internal sealed partial class DraygonCannonObjects(IRoomObjectEnemyEffects enemies) : IStateGraphNode
{
    /// <summary>
    /// This is the offset from the cannon block to its lower half, and both two-block terrain
    /// writes use it.
    /// </summary>
    private static readonly Offset16<RoomBlocks> CoreLowerHalf = Offset16<RoomBlocks>.OneDown;
    private readonly IRoomObjectEnemyEffects _enemies = enemies;

    internal void SetupDraygonCannon(RoomLevelData level, RoomObjectPlace place, DraygonWallCannonSetup setup)
    {
        Ensure.NotNull(level, nameof(level));
        Ensure.NotNull(place, nameof(place));
        Ensure.NotNull(setup, nameof(setup));
        place.Become(new DraygonCannonObject(this, setup.Orientation, setup.Cannon, setup.Start));
        // A cannon that starts destroyed gets its object but no terrain here, so the level keeps
        // the collision it already had.
        if (setup.Start == DraygonCannonStart.Destroyed)
        {
            return;
        }
        WriteDraygonCannonTerrain(level, place.Block, DraygonCannonDefinitions.LiveCannon);
        WriteDraygonCannonTerrain(
            level,
            place.Block + CoreLowerHalf,
            DraygonCannonDefinitions.LiveCannonExtension);
    }
    internal void DisableCannon(DraygonWallCannon cannon)
    {
        _enemies.DisableDraygonCannon(cannon);
    }
    /// <summary>
    /// Both halves get the same destroyed terrain, whereas live setup gives the lower half an
    /// extension type.
    /// </summary>
    internal static void WriteDestroyedTerrain(RoomLevelData level, Position16<RoomBlocks> block)
    {
        Ensure.NotNull(level, nameof(level));
        WriteDraygonCannonTerrain(level, block, DraygonCannonDefinitions.DestroyedCannon);
        WriteDraygonCannonTerrain(level, block + CoreLowerHalf, DraygonCannonDefinitions.DestroyedCannon);
    }
    private static void WriteDraygonCannonTerrain(
        RoomLevelData level,
        Position16<RoomBlocks> block,
        DraygonCannonTerrain terrain)
    {
        level.SetObjectCollisionAndBehavior(block, terrain.Type, terrain.Behavior);
    }
}
