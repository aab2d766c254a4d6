/*
 * Spawns the fake-wall explosion projectile for the Old Tourian escape shaft and supplies the
 * behavior that reacts to its animation cues. SpawnOldTourianEscapeShaftWallExplosion asks the
 * projectile engine for a projectile. It passes the lazily created WallExplosion behavior and a
 * wall-explosion animation that begins at its Start segment, then places the projectile at fixed
 * coordinates. RunCue turns each cue into one of four actions: stop moving, scatter through the
 * engine, queue the explosion sound, or delete the projectile. The outer class and the nested
 * behavior share the engine and audio queue given to the constructor.
 */
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Enemies.OldTourianWall;

/// <summary>Old Tourian Escape Shaft fake-wall burst using the shared explosion timeline.</summary>
internal sealed partial class OldTourianEscapeShaftWallBehavior
{
    private readonly EnemyProjectileEngine _projectiles;
    private readonly EnemyAudioQueue _audio;

    internal OldTourianEscapeShaftWallBehavior(
        EnemyProjectileEngine projectiles,
        EnemyAudioQueue audio)
    {
        _audio = audio;
        _projectiles = projectiles;
    }

    public void SpawnOldTourianEscapeShaftWallExplosion()
    {
        // The same WallExplosion instance is passed both as the projectile's behavior and to the
        // animation, so cues from the timeline reach this behavior.
        EnemyProjectile? explosion = _projectiles.AllocateEnemyProjectile(
            RoomEnemyProjectileKind.OldTourianEscapeShaftFakeWallExplosion,
            WallExplosion,
            SpriteGraphics.SharedStandard,
            new OldTourianWallExplosionAnimation(
                WallExplosion,
                Rooms.RoomObjects.OldTourianWallExplosionSegment.Start));
        // A null result means no projectile was created, so there is nothing to position.
        if (explosion is null)
        {
            return;
        }

        // Overrides the position chosen at allocation with whole X 272 and Y 2184 from the
        // definitions.
        explosion.Position = explosion.Position
            .WithWholeX(OldTourianEscapeShaftWallExplosionAnimationDefinitions.XPosition)
            .WithWholeY(OldTourianEscapeShaftWallExplosionAnimationDefinitions.YPosition);
    }

    /// <summary>Wall-explosion behavior. Routine state is on the projectile.</summary>
    internal WallExplosionBehavior WallExplosion => field ??= new(_projectiles, _audio);

    /// <summary>Explosion behavior built from the shared timeline cues and effects.</summary>
    internal sealed partial class WallExplosionBehavior :
        EnemyProjectileBehavior,
        IEnemyProjectileCues<Rooms.RoomObjects.OldTourianWallExplosionCue>
    {
        private readonly EnemyProjectileEngine projectiles;
        private readonly EnemyAudioQueue audio;

        public WallExplosionBehavior(EnemyProjectileEngine projectiles, EnemyAudioQueue audio)
            : base(null, null)
        {
            this.projectiles = projectiles;
            this.audio = audio;
        }

        /// <summary>
        /// Built once on first use, each closure reads the fields set in the constructor, so it
        /// must not be touched before construction finishes.
        /// </summary>
        private IdentityTable<Rooms.RoomObjects.OldTourianWallExplosionCue, System.Action<EnemyProjectile>>
            RunCueForOldTourianWallExplosionCue => field ??= new(new Dictionary<Rooms.RoomObjects.OldTourianWallExplosionCue, System.Action<EnemyProjectile>>
        {
            [Rooms.RoomObjects.OldTourianWallExplosionCue.StopMoving] =
                projectile => projectile.HoldStill(),
            [Rooms.RoomObjects.OldTourianWallExplosionCue.Scatter] =
                projectile => projectiles.Scatter(
                    projectile,
                    OldTourianEscapeShaftWallExplosionAnimationDefinitions.Scatter),
            [Rooms.RoomObjects.OldTourianWallExplosionCue.ExplosionSound] =
                projectile => audio.QueueEnemySound(
                    OldTourianEscapeShaftWallExplosionAnimationDefinitions.ExplosionSound,
                    OldTourianEscapeShaftWallExplosionAnimationDefinitions.ExplosionSoundPriority),
            [Rooms.RoomObjects.OldTourianWallExplosionCue.Delete] =
                projectile => projectile.Delete(),
        });

        public void RunCue(
            EnemyProjectileCueContext context,
            Rooms.RoomObjects.OldTourianWallExplosionCue cue)
        {
            EnemyProjectile projectile = context.Projectile;
            // Indexes the table with the cue and invokes the action on the context's projectile.
            RunCueForOldTourianWallExplosionCue[cue](projectile);
        }
    }
}
