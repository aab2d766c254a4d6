/*
 * Spawns and moves the four debris particles of a Skree or Metaree burst. SpawnBurst allocates two
 * particles six pixels right of the source and two six pixels left, the left pair using the right
 * pair's velocities mirrored in X. All four share Behavior, whose per-frame Fly step moves the
 * particle, then adds gravity to its vertical velocity, and deletes it once it leaves the view.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Skree;

internal static partial class SkreeMetareeParticles
{
    internal static EnemyProjectileBehavior Behavior { get; } = new SingleMotionProjectileBehavior(
        context => Fly(context.Projectile, context.Camera),
        SingleMotion.Moving);
    internal static void SpawnBurst(
        EnemyProjectileEngine projectiles,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace source,
        SkreeMetareeParticleSegment look)
    {
        Ensure.NotNull(projectiles);
        SpawnParticle(
            projectiles,
            occupant,
            source,
            look,
            6,
            MetalParticleBurstDefinitions.OuterRightVelocity);
        SpawnParticle(
            projectiles,
            occupant,
            source,
            look,
            6,
            MetalParticleBurstDefinitions.InnerRightVelocity);
        SpawnParticle(
            projectiles,
            occupant,
            source,
            look,
            -6,
            MetalParticleBurstDefinitions.OuterRightVelocity.ReversedX());
        SpawnParticle(
            projectiles,
            occupant,
            source,
            look,
            -6,
            MetalParticleBurstDefinitions.InnerRightVelocity.ReversedX());
    }

    private static void Fly(
        EnemyProjectile projectile,
        Position16<RoomPixels> camera)
    {
        projectile.Position = projectile.Position.Advance(
            projectile.Velocity.ToDisplacement());
        // Gravity is added after the move, so on the first frame the particle moves by exactly its
        // spawn velocity.
        projectile.Velocity = projectile.Velocity.WithY(
            projectile.Velocity.Y + MetalParticleBurstDefinitions.Gravity);
        // Deletes the particle once its whole-pixel position falls outside the view bounds
        // EnemyView checks against the camera.
        if (!EnemyView.ContainsBeforeFarEdges(projectile.Position.Whole, camera))
            projectile.Delete();
    }

    private static void SpawnParticle(
        EnemyProjectileEngine projectiles,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace source,
        SkreeMetareeParticleSegment look,
        int xOffset,
        PixelVelocity<RoomPixels> velocity)
    {
        EnemyProjectile? particle = projectiles.AllocateEnemyProjectile(
            RoomEnemyProjectileKind.SkreeMetareeParticle,
            Behavior,
            SpriteGraphics.SpawnedBy(occupant, source.Shading),
            new SkreeMetareeParticleAnimation(look));
        // When allocation returns null, only this particle is skipped; the rest of the burst is
        // still attempted.
        if (particle is null) return;
        // Only the whole-pixel part is set: a source at X 100, Y 50 gives particles at X 106 and
        // 94, all at Y 50.
        particle.Position = particle.Position.WithWhole(new Position16<RoomPixels>(
            source.Position.X.Whole + xOffset,
            source.Position.Y.Whole));
        particle.Velocity = velocity;
    }
}
