/*
 * Decides how a scanned projectile move meets the room's level blocks. Reaction asks the subclass
 * about each covered block in turn and returns the first reaction other than Passes.
 */
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Projectiles;

internal abstract partial class EnemyProjectileBlockCollision
{
    internal EnemyProjectileBlockReaction Reaction(
        RoomLevelData level,
        EnemyProjectileScannedMove move)
    {
        // The bound is inclusive: ExtraBlocks 0 checks one block, 2 checks three.
        for (int extra = 0; extra <= move.Scan.ExtraBlocks; extra++)
        {
            EnemyProjectileBlockReaction reaction = BlockReaction(
                level,
                move,
                move.Scan.Block(extra, level.Size.X),
                extra == 0);
            // The first block that reacts ends the scan, so later blocks are never consulted.
            if (reaction != EnemyProjectileBlockReaction.Passes)
            {
                return reaction;
            }
        }

        return EnemyProjectileBlockReaction.Passes;
    }

    protected abstract EnemyProjectileBlockReaction BlockReaction(
        RoomLevelData level,
        EnemyProjectileScannedMove move,
        Position16<RoomBlocks> block,
        bool firstOfScan);
}
