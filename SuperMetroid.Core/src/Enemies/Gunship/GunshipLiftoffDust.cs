/*
 * Spawns a motionless dust cloud as an enemy projectile near Samus, and supplies the behavior that
 * deletes it on cue. SpawnCloud allocates the projectile with a GunshipDustAnimation built from
 * the placement, then sets its position from Samus's whole-pixel position. The behavior's only
 * mapped cue is Delete.
 */
namespace SuperMetroid.Core.Enemies.Gunship;

using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

internal static partial class GunshipLiftoffDust
{
    internal static void SpawnCloud(
        EnemyProjectileEngine projectiles,
        GunshipDustBehavior dust,
        GunshipDustPlacement placement,
        SamusState samus)
    {
        // Both arguments are checked before allocation; dust is checked inline as it is passed to
        // the engine.
        Ensure.NotNull(projectiles, nameof(projectiles));
        Ensure.NotNull(samus, nameof(samus));

        var projectile = projectiles.AllocateEnemyProjectile(
            RoomEnemyProjectileKind.GunshipLiftoffDustCloud,
            Ensure.NotNull(dust, nameof(dust)),
            SpriteGraphics.SharedStandard,
            new GunshipDustAnimation(dust, placement.Animation)
        );
        // A null result means no cloud is spawned, and nothing is positioned.
        if (projectile is null)
        {
            return;
        }

        // Only the whole-pixel part is replaced, so the allocated sub-pixel fraction is kept. For
        // example, Samus at x 0x0480 with an XOffset of -8 gives x 0x0478, and y is Samus's whole
        // y plus 80.
        projectile.Position = projectile.Position.WithWhole(new Position16<RoomPixels>(
            samus.Position.X.Whole + placement.XOffset,
            samus.Position.Y.Whole + 80
        ));
        // Zero velocity keeps the cloud where it was placed.
        projectile.Velocity = new PixelVelocity<RoomPixels>(SignedEightEight.Zero, SignedEightEight.Zero);
    }

    internal sealed partial class GunshipDustBehavior
        : EnemyProjectileBehavior, IEnemyProjectileCues<GunshipDustCue>
    {
        public void RunCue(
            EnemyProjectileCueContext context,
            GunshipDustCue cue) =>
            RunCueForGunshipDustCue[cue](context);

        /// <summary>
        /// Built once through the backing field and then reused by every call.
        /// </summary>
        private static IdentityTable<
                GunshipDustCue,
                Action<EnemyProjectileCueContext>
            > RunCueForGunshipDustCue =>
            field ??= new IdentityTable<
                    GunshipDustCue,
                    Action<EnemyProjectileCueContext>
                >(new Dictionary<
                    GunshipDustCue,
                    Action<EnemyProjectileCueContext>
                >
                {
                    [GunshipDustCue.Delete] = context => context.Projectile.Delete(),
                });
    }
}
