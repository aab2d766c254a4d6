/*
 * Spawns falling debris as enemy projectiles and moves them down. Spawn allocates a projectile of
 * the CeresFallingDebris kind driven by Behavior, places it at the given X on StartingY, and gives
 * it the starting downward speed. On each motion step the behavior calls Drop, which adds
 * FallAcceleration to the vertical speed and then moves the piece vertically. When that move
 * reports a hit, the piece is deleted and replaced by a small dust cloud with a tile-fall sound.
 * The engine and audio queue are written with the state graph; _behavior is not, and is rebuilt on
 * first use.
 */
#pragma warning disable 105
using System;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;
#pragma warning restore 105

namespace SuperMetroid.Core.Areas.Ceres;

internal sealed partial class CeresFallingTiles : IStateGraphNode
{
    private readonly EnemyProjectileEngine _projectiles;
    private readonly EnemyAudioQueue _audio;
    /// <summary>
    /// Created lazily and cached, so every piece spawned by this object shares one behavior bound
    /// to this object's Drop.
    /// </summary>
    private SingleMotionProjectileBehavior? _behavior;

    internal CeresFallingTiles(
        EnemyProjectileEngine projectiles,
        EnemyAudioQueue audio)
    {
        _projectiles = projectiles;
        _audio = audio;
    }

    /// <summary>
    /// The first read creates the behavior and later reads return the same instance. After a
    /// restore, _behavior starts null and is rebuilt here.
    /// </summary>
    internal SingleMotionProjectileBehavior Behavior => _behavior ??= new SingleMotionProjectileBehavior(Drop);

    /// <summary>
    /// Unpacks the motion context into the projectile and the level for the two-argument Drop
    /// below.
    /// </summary>
    private void Drop(EnemyProjectileMotionContext context)
    {
        Drop(context.Projectile, context.Level);
    }

    internal void Spawn(int xPosition, EnemyProjectileAnimation animation, SpriteGraphics graphics)
    {
        EnemyProjectile projectile = _projectiles.AllocateEnemyProjectile(
            RoomEnemyProjectileKind.CeresFallingDebris,
            Behavior,
            graphics,
            animation);
        // When allocation yields null, nothing is spawned and Spawn returns without an error.
        if (projectile == null)
        {
            return;
        }
        // Only the whole-pixel part of the position is set, to the chosen column and the shared
        // starting row.
        projectile.Position = projectile.Position.WithWhole(new Position16<RoomPixels>(xPosition, CeresFallingDebrisDefinitions.StartingY));
        // Horizontal speed is zero, so a piece falls straight down its column.
        projectile.Velocity = new PixelVelocity<RoomPixels>(SignedEightEight.Zero, CeresFallingDebrisDefinitions.StartingFallSpeed);
    }

    private void Drop(EnemyProjectile projectile, RoomLevelData level)
    {
        // Speed is raised before moving, so the first Drop after Spawn already moves at 1/16 +
        // 1/16 = 2/16 pixel, the next at 3/16, and so on. No cap is applied here.
        projectile.Velocity = projectile.Velocity.WithY(projectile.Velocity.Y + CeresFallingDebrisDefinitions.FallAcceleration);
        // A true result from the vertical move is treated as the piece landing.
        if (EnemyProjectileEngine.MoveProjectileAxis(projectile, level, Axis.Vertical))
        {
            // The position is captured before Delete so the dust cloud appears where the piece
            // stopped.
            Position16<RoomPixels> position = projectile.Position.Whole;
            projectile.Delete();
            _projectiles.SpawnDustOrExplosion(position, DustExplosionAnimation.SmallDustCloud);
            _audio.QueueEnemySound(EnemySound.CeresTileFall, SoundRequestPriority.Normal);
        }
    }
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Areas_Ceres_CeresFallingTiles_0 = new ("SuperMetroid.Core.Areas.Ceres.CeresFallingTiles", "_projectiles");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Areas_Ceres_CeresFallingTiles_1 = new ("SuperMetroid.Core.Areas.Ceres.CeresFallingTiles", "_audio");
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Areas_Ceres_CeresFallingTiles(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Areas_Ceres_CeresFallingTiles(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Areas_Ceres_CeresFallingTiles(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Areas_Ceres_CeresFallingTiles_0);
        __writer.Write(_projectiles);
        __writer.Field(__StateField_SuperMetroid_Core_Areas_Ceres_CeresFallingTiles_1);
        __writer.Write(_audio);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Areas_Ceres_CeresFallingTiles(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Areas_Ceres_CeresFallingTiles_0, _projectiles);
        __visitor.Child(__StateField_SuperMetroid_Core_Areas_Ceres_CeresFallingTiles_1, _audio);
    }

    private void __StateVisit_SuperMetroid_Core_Areas_Ceres_CeresFallingTiles(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Areas_Ceres_CeresFallingTiles(__visitor);
    }

    [SetsRequiredMembers]
    private CeresFallingTiles(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(2);
        __reader.Field(__StateField_SuperMetroid_Core_Areas_Ceres_CeresFallingTiles_0);
        _projectiles = __reader.Read<EnemyProjectileEngine>();
        __reader.Field(__StateField_SuperMetroid_Core_Areas_Ceres_CeresFallingTiles_1);
        _audio = __reader.Read<EnemyAudioQueue>();
    }
    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(CeresFallingTiles)))
        {
            return;
        }
        __registry.Node<CeresFallingTiles>(new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresFallingTiles"), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Areas_Ceres_CeresFallingTiles(__writer), static __reader => new CeresFallingTiles(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Areas_Ceres_CeresFallingTiles(__visitor), null);
        // Registers the motion-context Drop under a fixed name. Its factory binds the method to a
        // CeresFallingTiles target and returns null for any other target.
        __registry.Method<Action<EnemyProjectileMotionContext>>("SuperMetroid.Core.Areas.Ceres.CeresFallingTiles::Drop(SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileMotionContext)", static __target => __target is CeresFallingTiles __typed ? new Action<EnemyProjectileMotionContext>(__typed.Drop) : null);
    }
}
