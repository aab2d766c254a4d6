using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;


namespace SuperMetroid.Core.Enemies.EyeDoor;


/// <summary>
/// How an Eye Door effect answers the terrain it crosses: it passes every
/// block of the air group and grapple blocks, and stops at the face of any other block.
/// </summary>
internal sealed partial class EyeDoorEffectCollision : EnemyProjectileBlockCollision
{
    /// <summary>The single shared instance.</summary>
    internal static EyeDoorEffectCollision Rule { get; } = new();


    /// <summary>
    /// Private so that Rule stays the only instance; the class keeps no state, so every Eye Door
    /// effect shares it.
    /// </summary>
    private EyeDoorEffectCollision()
    {
    }


    protected override EnemyProjectileBlockReaction BlockReaction(
        RoomLevelData level,
        EnemyProjectileScannedMove move,
        Position16<RoomBlocks> block,
        bool firstOfScan)
    {
        // Only the first block of a scan may lie outside the room's data; any later block outside
        // it throws rather than being read as open air.
        if (!firstOfScan && !level.Size.Contains(block))
        {
            // Running past the end of the data is not proof the way is clear.
            throw new InvalidDataException(
                "Enemy projectile block scan ran past the end of the room's level data.");
        }

        // A block that resolves to nothing never lets the effect through.
        if (EnemyTerrain.ResolveEnemyCollisionBlock(level, block) is not { } resolved)
        {
            // A block that cannot be resolved is treated as solid.
            return EnemyProjectileBlockReaction.StopsAtFace;
        }

        return resolved.CollisionType switch
        {
            // The whole air group passes, and grapple blocks too, as they do for every enemy
            // projectile.
            RoomCollisionType.Air
                or RoomCollisionType.SpikeAir
                or RoomCollisionType.SpecialAir
                or RoomCollisionType.ShootableAir
                or RoomCollisionType.HorizontalExtension
                or RoomCollisionType.UnrevealedAir
                or RoomCollisionType.BombableAir
                or RoomCollisionType.GrappleBlock
                => EnemyProjectileBlockReaction.Passes,

            // Everything else, slopes included, stops the effect at its face.
            _ => EnemyProjectileBlockReaction.StopsAtFace,
        };
    }
}
