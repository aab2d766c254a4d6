/*
 * Runs the Mother Brain fight's enemy projectiles: glass shards, room turrets and their bullets,
 * bombs, drool, onion rings, hand beams, falling tubes, explosions that follow a body or Samus,
 * door fragments and the escape subtitle. The outer class bundles its collaborators into one
 * dependency record and builds three behaviors from it: a turret-bullet behavior and two
 * MotherBrainProjectileBehavior instances. OnionRing sends the sparkles and hand beams it spawns
 * through Projectile, and plays an onion-ring-hit animation on touch. Each update, Move looks up
 * the projectile's current motion in a table and calls a routine that moves it and may delete it
 * or spawn dust and explosions. Animation cues use similar tables to stop, delete, resize or start
 * a new motion, and per-projectile data lives in typed state collections on the behavior that owns
 * the projectile.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal sealed partial class MotherBrainProjectiles : IStateGraphNode
{
    /// <summary>
    /// Room binding, used here only for its random generator when a shard's angle and jitter are
    /// chosen.
    /// </summary>
    private readonly EnemyRoomBinding _room;
    /// <summary>
    /// Projectile engine used to find a free slot and spawn glass shards directly from the outer
    /// class.
    /// </summary>
    private readonly EnemyProjectileEngine _projectiles;
    /// <summary>
    /// The same record is handed to both behaviors, so they share one room, projectile engine,
    /// earthquake, drop system, encounter and set of room actors.
    /// </summary>
    private readonly MotherBrainProjectileDependencies _behaviorDependencies;

    /// <summary>
    /// Auto-property initializers run before the constructor body, so TurretBullet already exists
    /// when it is passed to both behaviors below.
    /// </summary>
    internal MotherBrainProjectiles(
        EnemyRoomBinding room,
        EnemyProjectileEngine projectiles,
        RoomEarthquake earthquake,
        EnemyDeathsAndDrops deathsAndDrops,
        MotherBrainEncounter motherBrainEncounter,
        IMotherBrainRoomActors roomActors)
    {
        _room = room;
        _projectiles = projectiles;
        _behaviorDependencies =
            new()
            {
                Room = room,
                Projectiles = projectiles,
                Earthquake = earthquake,
                DeathsAndDrops = deathsAndDrops,
                Encounter = motherBrainEncounter,
                RoomActors = roomActors,
            };
        // Projectile has no spawn target, so its Spawned property resolves to itself, and it has
        // no touch segment, so its TouchAnimation returns null.
        Projectile = new(_behaviorDependencies, TurretBullet);
        // Must be built after Projectile, because OnionRing takes it as the behavior that owns any
        // sparkles and hand beams OnionRing spawns.
        OnionRing = new(_behaviorDependencies, TurretBullet, Projectile, MotherBrainEffectSegment.OnionRingHit);
    }

    internal TurretBulletBehavior TurretBullet { get; } = new();

    internal MotherBrainProjectileBehavior Projectile { get; }
    internal MotherBrainProjectileBehavior OnionRing { get; }

    /// <summary>
    /// Launches one glass shard from a room object block at a random angle, with gravity and
    /// sparkles applied later by MoveMotherBrainGlassShard.
    /// </summary>
    public void SpawnMotherBrainGlassProjectile(MotherBrainGlassProjectileRequest request)
    {
        // With no free projectile slot the request is dropped, and no random numbers are drawn.
        if (_projectiles.FindVacancy() is not { } vacancy)
            return;

        // One random draw picks the launch angle, which then selects both the shard's animation
        // and its velocity.
        var angle = new TrigonometryAngle(MotherBrainGlassShardDefinitions.LaunchAngle.Of(_room.Random.Generate()));
        var shard = _projectiles.Spawn(
            vacancy,
            RoomEnemyProjectileKind.MotherBrainGlassShard,
            Projectile,
            SpriteGraphics.SharedStandard,
            new MotherBrainGlassAnimation(Projectile, MotherBrainGlassAnimations.ShardAnimations.At(angle)));
        // Both velocity components come from the same curve at angles a quarter turn apart, with a
        // different second argument for each axis (1 for X, 4 for Y).
        shard.Velocity = shard.Velocity.WithX(EnemyMath.SineVelocity(angle, 1));
        shard.Velocity = shard.Velocity.WithY(EnemyMath.SineVelocity(angle - TrigonometryAngle.QuarterTurn, 4));
        shard.Graphics = MotherBrainGlassShardDefinitions.Graphics(MotherBrainColours.GlassAndTubes);

        // The request's shard index selects a pixel offset from the block's top-left corner in
        // room pixels.
        var placement = MotherBrainGlassShards.Placement(request.Shard);
        shard.Position = shard.Position.WithWhole(RoomGridConversions.ToRoomPixels(request.RoomObjectBlock) + placement.Offset);
        // Each axis draws its own jitter sample and subtracts 8, so a sample of 3 moves the shard
        // 5 pixels toward lower X. X draws before Y, so swapping these steps changes which random
        // value each axis gets.
        shard.Position = shard.Position.WithWholeX(
            shard.Position.X.Whole + RandomSampleFieldSelections.Next(_room.Random, MotherBrainGlassShardDefinitions.ShardJitter) - 8);
        shard.Position = shard.Position.WithWholeY(
            shard.Position.Y.Whole + RandomSampleFieldSelections.Next(_room.Random, MotherBrainGlassShardDefinitions.ShardJitter) - 8);
    }

    internal sealed partial class TurretBulletBehavior()
        : EnemyProjectileMotionBehavior<SingleMotion>(SingleMotion.Moving), IEnemyProjectileCues<MotherBrainTurretCue>
    {
        /// <summary>
        /// Being shot and touching Samus both end in the same bullet-impact pose.
        /// </summary>
        internal override EnemyProjectileAnimation? ShotAnimation()
            => new MotherBrainTurretAnimation(this, MotherBrainTurretPose.BulletImpact);

        internal override EnemyProjectileAnimation? TouchAnimation()
            => new MotherBrainTurretAnimation(this, MotherBrainTurretPose.BulletImpact);

        /// <summary>
        /// The motion value is ignored, because SingleMotion offers only Moving. Every update runs
        /// the one flight routine against the room's level data.
        /// </summary>
        internal override void Move(EnemyProjectileMotionContext context, SingleMotion motion)
            => FlyMotherBrainTurretBullet(context.Projectile, context.Level);

        /// <summary>
        /// Bullet cues use the same static table as turret cues on MotherBrainProjectileBehavior.
        /// </summary>
        public void RunCue(EnemyProjectileCueContext context, MotherBrainTurretCue cue)
            => RunTurretCue(context.Projectile, cue);
    }

    internal sealed partial class MotherBrainProjectileBehavior(
        MotherBrainProjectileDependencies dependencies,
        TurretBulletBehavior turretBullet,
        MotherBrainProjectileBehavior? spawned = null,
        MotherBrainEffectSegment? touch = null)
        : EnemyProjectileMotionBehavior<MotherBrainProjectileMotion>(StartingMotions), IEnemyProjectileCues<MotherBrainTurretCue>, IEnemyProjectileCues<MotherBrainGlassCue>, IEnemyProjectileCues<MotherBrainEffectCue>, IEnemyProjectileCues<MotherBrainHandBeamCue>
    {
        /// <summary>
        /// Lets the static reaction table reach per-instance data. Signal needs the owner's
        /// instance table, which a static lambda cannot capture.
        /// </summary>
        private readonly record struct ApplyMotherBrainEffectCueContext(EnemyProjectile Projectile, MotherBrainProjectileBehavior Owner);

        /// <summary>
        /// Sets the first motion for each projectile kind. The drool kinds share one motion, as do
        /// the four tube kinds. A null entry gives that kind no starting motion. DroolFalling is
        /// not a starting motion; the ReleaseDrool effect cue starts it.
        /// </summary>
        private static readonly Dictionary<RoomEnemyProjectileKind, MotherBrainProjectileMotion?> StartingMotions =
            new()
            {
                [RoomEnemyProjectileKind.MotherBrainRoomTurret] = MotherBrainProjectileMotion.TurretAiming,
                [RoomEnemyProjectileKind.MotherBrainGlassShard] = MotherBrainProjectileMotion.GlassShardFlying,
                [RoomEnemyProjectileKind.MotherBrainBomb] = MotherBrainProjectileMotion.BombBouncing,
                [RoomEnemyProjectileKind.MotherBrainRainbowBeamCharging] = MotherBrainProjectileMotion.RainbowBeamCharging,
                [RoomEnemyProjectileKind.MotherBrainDrool] = MotherBrainProjectileMotion.DroolHanging,
                [RoomEnemyProjectileKind.MotherBrainDyingDrool] = MotherBrainProjectileMotion.DroolHanging,
                [RoomEnemyProjectileKind.MotherBrainRainbowBeamExplosion] = MotherBrainProjectileMotion.RainbowImpactTracking,
                [RoomEnemyProjectileKind.MotherBrainTopRightTube] = MotherBrainProjectileMotion.TubeFalling,
                [RoomEnemyProjectileKind.MotherBrainTopLeftTube] = MotherBrainProjectileMotion.TubeFalling,
                [RoomEnemyProjectileKind.MotherBrainTopMiddleLeftTube] = MotherBrainProjectileMotion.TubeFalling,
                [RoomEnemyProjectileKind.MotherBrainTopMiddleRightTube] = MotherBrainProjectileMotion.TubeFalling,
                [RoomEnemyProjectileKind.MotherBrainDeathExplosion] = MotherBrainProjectileMotion.DeathExplosionTracking,
                [RoomEnemyProjectileKind.MotherBrainEscapeDoorFragment] = MotherBrainProjectileMotion.DoorFragmentFalling,
                [RoomEnemyProjectileKind.MotherBrainEscapeSubtitle] = MotherBrainProjectileMotion.SubtitleHeld,
                [RoomEnemyProjectileKind.MotherBrainOnionRing] = MotherBrainProjectileMotion.OnionRingFlying,
                [RoomEnemyProjectileKind.MotherBrainGlassSparkle] = null,
                [RoomEnemyProjectileKind.MotherBrainHandBeamCharging] = null,
                [RoomEnemyProjectileKind.MotherBrainHandBeamFired] = null,
                [RoomEnemyProjectileKind.MotherBrainPurpleBreathBig] = null,
                [RoomEnemyProjectileKind.MotherBrainPurpleBreathSmall] = null,
            };

        /// <summary>
        /// SetRadius writes the cue's radius straight onto the projectile. Signal forwards the cue
        /// kind to the owning behavior's effect table.
        /// </summary>
        private static readonly MotherBrainEffectCueReactions<ApplyMotherBrainEffectCueContext> ApplyMotherBrainEffectCueReactions =
            new(
                SetRadius: (setRadius, context) => context.Projectile.Radius = setRadius.Radius,
                Signal: (signal, context) => context.Owner.ApplyMotherBrainEffectCueForMotherBrainEffectCueKind[signal.Kind](context.Projectile));

        /// <summary>
        /// Per-projectile state collections, looked up with Of(projectile). Each behavior instance
        /// has its own set, so state must be started on the behavior that runs the projectile, as
        /// the hand beam does with Spawned.MotherBrains.
        /// </summary>
        internal EnemyProjectileStates<MotherBrainProjectileState> MotherBrains { get; } = new();
        internal EnemyProjectileStates<MotherBrainBombState> Bombs { get; } = new();
        internal EnemyProjectileStates<MotherBrainOnionRingState> OnionRings { get; } = new();
        internal EnemyProjectileStates<MotherBrainDroolState> Drools { get; } = new();
        internal EnemyProjectileStates<MotherBrainTurretState> Turrets { get; } = new();
        internal EnemyProjectileStates<MotherBrainBodyExplosionState> BodyExplosions { get; } = new();
        internal EnemyProjectileStates<MotherBrainDoorFragmentState> DoorFragments { get; } = new();
        internal EnemyProjectileStates<MotherBrainTopTubeState> TopTubes { get; } = new();
        internal EnemyProjectileStates<MotherBrainFollowingExplosionState> FollowingExplosions { get; } = new();
        /// <summary>
        /// Behaviors built without a touch segment return null here.
        /// </summary>
        internal override EnemyProjectileAnimation? TouchAnimation()
        {
            if (touch is not { } segment)
                return null;

            return new MotherBrainEffectAnimation(this, segment);
        }
        /// <summary>
        /// Behavior given to sparkles and hand beams. For OnionRing it is Projectile; for
        /// Projectile it is itself.
        /// </summary>
        private MotherBrainProjectileBehavior Spawned => spawned ?? this;
        /// <summary>
        /// Built on first use and kept. It is an instance table because several routines read this
        /// behavior's state collections or pass this as the owner.
        /// </summary>
        private IdentityTable<MotherBrainProjectileMotion, Action<EnemyProjectileMotionContext, EnemyProjectile>> MoveForMotherBrainProjectileMotion =>
            field ??= new(new Dictionary<MotherBrainProjectileMotion, Action<EnemyProjectileMotionContext, EnemyProjectile>>()
            {
                [MotherBrainProjectileMotion.TurretAiming] = (context, projectile) => OperateMotherBrainTurret(projectile, context.Camera),
                [MotherBrainProjectileMotion.GlassShardFlying] = (context, projectile) => MoveMotherBrainGlassShard(projectile),
                [MotherBrainProjectileMotion.TubeFalling] = (context, projectile) => DropMotherBrainTopTube(projectile),
                [MotherBrainProjectileMotion.DroolHanging] = (context, projectile) => HoldMotherBrainDroolAtMouth(projectile),
                [MotherBrainProjectileMotion.DroolFalling] = (context, projectile) => DropMotherBrainDrool(this, projectile),
                [MotherBrainProjectileMotion.OnionRingFlying] = (context, projectile) => FlyMotherBrainOnionRing(projectile, context.Samus, context.Camera.X),
                [MotherBrainProjectileMotion.BombBouncing] = (context, projectile) => BounceMotherBrainBomb(projectile, context.SamusBombs, context.Samus),
                [MotherBrainProjectileMotion.RainbowBeamCharging] = (context, projectile) => PinMotherBrainRainbowCharge(projectile),
                [MotherBrainProjectileMotion.RainbowImpactTracking] = (context, projectile) => AdvanceMotherBrainRainbowExplosion(this, projectile, context.Samus),
                [MotherBrainProjectileMotion.DeathExplosionTracking] = (context, projectile) => RunMotherBrainDeathExplosion(projectile),
                [MotherBrainProjectileMotion.DoorFragmentFalling] = (context, projectile) => RunMotherBrainDoorFragment(projectile),
                [MotherBrainProjectileMotion.SubtitleHeld] = (context, projectile) => PinMotherBrainEscapeSubtitle(projectile),
            });
        /// <summary>
        /// An unknown motion fails in the table lookup rather than being skipped.
        /// </summary>
        internal override void Move(EnemyProjectileMotionContext context, MotherBrainProjectileMotion motion)
        {
            var projectile = context.Projectile;
            MoveForMotherBrainProjectileMotion[motion](context, projectile);
        }
        /// <summary>
        /// Turrets share the static turret-cue table with their bullets.
        /// </summary>
        public void RunCue(EnemyProjectileCueContext context, MotherBrainTurretCue cue)
            => RunTurretCue(context.Projectile, cue);
        /// <summary>
        /// Glass projectiles have a single cue, Delete.
        /// </summary>
        private static IdentityTable<MotherBrainGlassCue, Action<EnemyProjectileCueContext>> RunCueForMotherBrainGlassCue =>
            field ??= new(new Dictionary<MotherBrainGlassCue, Action<EnemyProjectileCueContext>>() { [MotherBrainGlassCue.Delete] = (context) => context.Projectile.Delete() });
        public void RunCue(EnemyProjectileCueContext context, MotherBrainGlassCue cue) => RunCueForMotherBrainGlassCue[cue](context);

        public void RunCue(EnemyProjectileCueContext context, MotherBrainEffectCue cue)
            => ApplyMotherBrainEffectCue(context.Projectile, cue);
        /// <summary>
        /// SpawnNextBeam reads the Mother Brain state recorded for the current beam and fires the
        /// next one, so a chain of beams keeps going as long as each new beam is given that state.
        /// </summary>
        private IdentityTable<MotherBrainHandBeamCue, Action<EnemyProjectileCueContext>> RunCueForMotherBrainHandBeamCue =>
            field ??= new(new Dictionary<MotherBrainHandBeamCue, Action<EnemyProjectileCueContext>>()
            {
                [MotherBrainHandBeamCue.SpawnNextBeam] = (context) => SpawnMotherBrainHandBeamFired(MotherBrains.Of(context.Projectile).MotherBrain),
                [MotherBrainHandBeamCue.Delete] = (context) => context.Projectile.Delete(),
            });
        public void RunCue(EnemyProjectileCueContext context, MotherBrainHandBeamCue cue) => RunCueForMotherBrainHandBeamCue[cue](context);
        /// <summary>
        /// DropDrool lowers the projectile by 12 whole pixels, since larger Y is further down.
        /// ReleaseDrool switches the drool to DroolFalling on this behavior. EndSmallPurpleBreath
        /// clears the flag on the Mother Brain state recorded for the projectile.
        /// </summary>
        private IdentityTable<MotherBrainEffectCueKind, Action<EnemyProjectile>> ApplyMotherBrainEffectCueForMotherBrainEffectCueKind =>
            field ??=
                new IdentityTable<MotherBrainEffectCueKind, Action<EnemyProjectile>>(new Dictionary<MotherBrainEffectCueKind, Action<EnemyProjectile>>()
                {
                    [MotherBrainEffectCueKind.DropDrool] = (projectile) => projectile.Position = projectile.Position.WithWholeY(projectile.Position.Y.Whole + 12),
                    [MotherBrainEffectCueKind.EndSmallPurpleBreath] = (projectile) => MotherBrains.Of(projectile).MotherBrain.SmallPurpleBreathActive = false,
                    [MotherBrainEffectCueKind.ReleaseDrool] = (projectile) => projectile.StartMotion(this, MotherBrainProjectileMotion.DroolFalling),
                    [MotherBrainEffectCueKind.StopMoving] = (projectile) => projectile.HoldStill(),
                    [MotherBrainEffectCueKind.Delete] = (projectile) => projectile.Delete(),
                });

        /// <summary>
        /// The cue picks the matching reaction, and the context carries this behavior for the
        /// Signal branch.
        /// </summary>
        private void ApplyMotherBrainEffectCue(EnemyProjectile projectile, MotherBrainEffectCue cue)
            => cue.React(ApplyMotherBrainEffectCueReactions, new ApplyMotherBrainEffectCueContext(projectile, this));
        /// <summary>
        /// Runs one update of a bomb's bounce. A hit from an ignited Samus bomb is checked first
        /// and ends the update. When the bounce state is no longer Flying, the bomb expires in an
        /// explosion.
        /// </summary>
        private void BounceMotherBrainBomb(EnemyProjectile bomb, SamusBombProjectileSystem samusBombs, SamusState samus)
        {
            var state = Bombs.Of(bomb);
            var motherBrain = state.MotherBrain;
            if (TryDestroyMotherBrainBombWithSamusBomb(bomb, motherBrain, samusBombs, samus))
                return;

            if (state.Bounces is not MotherBrainBombBounces.Flying flying)
            {
                ExpireMotherBrainBomb(bomb, motherBrain);
                return;
            }

            SignedEightEight acceleration;
            // A Bouncing state supplies its own gravity entry. Any other Flying state adds
            // horizontal drag and a fixed fall acceleration.
            if (flying is MotherBrainBombBounces.Flying.Bouncing bouncing)
            {
                acceleration = bouncing.Gravity.Entry;
            }
            else
            {
                bomb.Velocity = bomb.Velocity.WithX(bomb.Velocity.X.SlowedBy(MotherBrainBombBounceDefinitions.FallDrag));
                acceleration = MotherBrainBombBounceDefinitions.FallAcceleration;
            }
            // The bounce state advances only on an update when the bomb reaches the floor, so each
            // floor contact uses up one step of the sequence.
            if (!MoveMotherBrainBomb(this, bomb, acceleration))
                return;

            state.Bounces = flying.Bounced;
        }

        /// <summary>
        /// Destroys the Mother Brain bomb when it strictly overlaps one of Samus's burned-out
        /// bombs, leaving dust and an enemy drop. It returns false at once when Samus has no bombs
        /// counted.
        /// </summary>
        private bool TryDestroyMotherBrainBombWithSamusBomb(
            EnemyProjectile bomb,
            MotherBrainEnemyState state,
            SamusBombProjectileSystem samusBombs,
            SamusState samus)
        {
            if (samusBombs.BombCounter == 0)
                return false;

            foreach (var shot in samusBombs.Bombs)
            {
                // Empty slots and projectiles outside the Bomb family are skipped, as are bombs
                // that have not burned out yet.
                if (shot.Occupant is not { } samusProjectile)
                    continue;

                bool isSamusBomb = samusProjectile.Type.Family == SamusProjectileFamily.Bomb;
                bool ignitedBomb = shot.HasBurnedOut;
                if (!isSamusBomb || !ignitedBomb || !MotherBrainBombStrictOverlap(bomb.Position.Whole, bomb.Radius, shot.Position.Whole, shot.Radius))
                    continue;

                // Position is read before the delete so the dust and the drop appear where the
                // bomb was. The loop stops at the first match, so one Samus bomb destroys at most
                // one Mother Brain bomb per update.
                var bombPosition = bomb.Position.Whole;
                DeleteMotherBrainBomb(bomb, state, Bombs.Of(bomb));
                dependencies.Projectiles.SpawnDustOrExplosion(bombPosition, DustExplosionAnimation.SmallDustCloud);
                dependencies.DeathsAndDrops.SpawnEnemyDropFromDefinition(
                    bombPosition,
                    EnemyDefinitionId.MotherBrainHead,
                    samus);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Ends a bomb that has run out of bounces: it is removed from Mother Brain's count, and
        /// afterburn fire, a small explosion and the explosion sound follow.
        /// </summary>
        private void ExpireMotherBrainBomb(EnemyProjectile bomb, MotherBrainEnemyState state)
        {
            var position = bomb.Position.Whole;
            // The afterburn count and position are read before the delete, and the afterburn is
            // spawned centred there along the horizontal axis.
            var afterburns = Bombs.Of(bomb).Afterburns;
            DeleteMotherBrainBomb(bomb, state, Bombs.Of(bomb));
            dependencies.RoomActors.SpawnAfterburnCenter(Axis.Horizontal, position, afterburns);
            dependencies.Projectiles.SpawnDustOrExplosion(position, DustExplosionAnimation.SmallExplosion);
            dependencies.Encounter.RequestCueSound(MotherBrainSoundDefinitions.Explosion);
        }

        /// <summary>
        /// Rather than moving on its own, the explosion is placed at the body's position plus its
        /// stored offset every update.
        /// </summary>
        internal void RunMotherBrainDeathExplosion(EnemyProjectile projectile)
        {
            var state = BodyExplosions.Of(projectile);
            projectile.Position = projectile.Position.WithWhole(state.MotherBrain.Body.Position.Whole + state.Offset);
        }

        /// <summary>
        /// Door fragment motion: horizontal drag, added gravity, then a move. When its lifetime
        /// runs out it becomes a small dust cloud.
        /// </summary>
        private void RunMotherBrainDoorFragment(EnemyProjectile fragment)
        {
            fragment.Velocity = fragment.Velocity.WithX(fragment.Velocity.X.SlowedBy(MotherBrainDeathDefinitions.DoorFragmentDrag));
            fragment.Velocity = fragment.Velocity.WithY(fragment.Velocity.Y + MotherBrainDeathDefinitions.DoorFragmentGravity);
            fragment.Position = fragment.Position.Advance(fragment.Velocity.ToDisplacement());

            if (DoorFragments.Of(fragment).Lifetime.StepKeepsRunning())
                return;

            // The dust appears 4 pixels above the fragment's final position, which is read before
            // the delete.
            var position = fragment.Position.Whole - new Offset16<RoomPixels>(0, 4);
            fragment.Delete();
            dependencies.Projectiles.SpawnDustOrExplosion(position, DustExplosionAnimation.SmallDustCloud);
        }

        /// <summary>
        /// Falling tube. On its first update it drops dust 8 pixels below itself, then it falls
        /// under gravity along Y only until whole Y reaches 208, where it turns into smoke.
        /// </summary>
        private void DropMotherBrainTopTube(EnemyProjectile projectile)
        {
            var state = TopTubes.Of(projectile);
            if (state.DustPending)
            {
                dependencies.Projectiles.SpawnDustOrExplosion(
                    new(projectile.Position.X.Whole, projectile.Position.Y.Whole + 8),
                    DustExplosionAnimation.SmallDustCloud);
                // Clearing the flag keeps the dust to a single puff per tube.
                state.DustPending = false;
            }

            projectile.Velocity = projectile.Velocity.WithY(projectile.Velocity.Y + MotherBrainTubeCollapseDefinitions.TubeGravity);
            projectile.Position = projectile.Position.AdvanceY(projectile.Velocity.Y.ToSixteenSixteenDelta());
            if (projectile.Position.Y.Whole < 208)
                return;

            var position = projectile.Position.Whole;
            projectile.Delete();
            dependencies.Projectiles.SpawnDustOrExplosion(position, DustExplosionAnimation.Smoke);
        }

        /// <summary>
        /// The shard moves first and gravity is added after, so its first update uses the launch
        /// velocity unchanged. A shard with whole Y of 256 or more is deleted before gravity or a
        /// sparkle roll.
        /// </summary>
        private void MoveMotherBrainGlassShard(EnemyProjectile shard)
        {
            shard.Position = shard.Position.Advance(shard.Velocity.ToDisplacement());
            if (shard.Position.Y.Whole >= 256)
            {
                shard.Delete();
                return;
            }

            shard.Velocity = shard.Velocity.WithY(shard.Velocity.Y + MotherBrainGlassShardDefinitions.ShardGravity);
            // Each update rolls the room's random generator once to decide whether to leave a
            // sparkle behind.
            if (MotherBrainRandomRolls.ShardSparkles.IsTakenBy(dependencies.Room.Random.Generate()))
                SpawnMotherBrainGlassSparkle(shard);
        }

        /// <summary>
        /// Sparkle owned by the Spawned behavior. When no slot is free it is skipped and no offsets
        /// are drawn.
        /// </summary>
        private void SpawnMotherBrainGlassSparkle(EnemyProjectile source)
        {
            var sparkle = dependencies.Projectiles.AllocateEnemyProjectile(
                RoomEnemyProjectileKind.MotherBrainGlassSparkle,
                Spawned,
                SpriteGraphics.SharedStandard,
                new MotherBrainGlassAnimation(Spawned, MotherBrainGlassSegment.Sparkle));
            if (sparkle is null)
                return;

            // Each offset is a sample minus 16, drawn X first, so a sample of 20 places the
            // sparkle 4 pixels toward higher X from the shard.
            int xOffset = RandomSampleFieldSelections.Next(dependencies.Room.Random, MotherBrainGlassShardDefinitions.SparkleOffset) - 16;
            int yOffset = RandomSampleFieldSelections.Next(dependencies.Room.Random, MotherBrainGlassShardDefinitions.SparkleOffset) - 16;
            sparkle.Position = sparkle.Position.WithWhole(source.Position.Whole + new Offset16<RoomPixels>(xOffset, yOffset));
            sparkle.Graphics = MotherBrainGlassShardDefinitions.Graphics(MotherBrainColours.GlassAndTubes);
        }

        /// <summary>
        /// Fires the next segment of a hand beam chain from the stored position and velocity, then
        /// spreads it by a random turn and speed.
        /// </summary>
        private void SpawnMotherBrainHandBeamFired(MotherBrainEnemyState state)
        {
            var beam = dependencies.Projectiles.AllocateEnemyProjectile(
                RoomEnemyProjectileKind.MotherBrainHandBeamFired,
                Spawned,
                SpriteGraphics.SharedStandard,
                new MotherBrainHandBeamAnimation(Spawned));
            if (beam is null)
                return;

            // The stored velocity moves the beam once, and that point becomes the next segment's
            // start. It is stored before the scatter below, so the random step does not carry over
            // to the next segment.
            beam.Position = state.HandBeamNextPosition;
            beam.Velocity = state.HandBeamNextVelocity;
            beam.Position = beam.Position.Advance(beam.Velocity.ToDisplacement());
            state.HandBeamNextPosition = beam.Position;

            // Two random draws, turn first and then speed. The stored angle is not changed here,
            // so every segment scatters around the same base angle.
            int angleDelta = MotherBrainRandomDefinitions.HandBeamScatterTurn.Of(dependencies.Room.Random.Generate());
            var angle = state.HandBeamNextAngle.TurnedBySteps(angleDelta);
            int speedDelta = MotherBrainRandomDefinitions.HandBeamScatterSpeed.Of(dependencies.Room.Random.Generate());
            var speed = SignedEightEight.FromPixels(speedDelta);
            // Y uses the angle turned a quarter turn, so the two components are the same curve at
            // perpendicular angles.
            beam.Velocity = beam.Velocity
                .WithX(EnemyMath.SineSpeed(speed, angle))
                .WithY(EnemyMath.SineSpeed(speed, angle.TurnedBy(TrigonometryAngle.QuarterTurn)));
            beam.Position = beam.Position.Advance(beam.Velocity.ToDisplacement());

            // A segment that leaves the arena ends in a big explosion with sound and an
            // earthquake, and no state is recorded for it.
            if (IsMotherBrainHandBeamOutsideArena(beam))
            {
                var beamPosition = beam.Position.Whole;
                beam.Delete();
                dependencies.Projectiles.SpawnDustOrExplosion(beamPosition, DustExplosionAnimation.BigExplosion);
                dependencies.Encounter.RequestCueSound(MotherBrainSoundDefinitions.Explosion);
                dependencies.Earthquake.Start(MotherBrainFightDefinitions.ProjectileExplosionShake, MotherBrainFightDefinitions.ProjectileExplosionShakeUpdates);
                return;
            }

            // A segment inside the arena stands still, and its state goes on Spawned.MotherBrains
            // so its SpawnNextBeam cue can find Mother Brain's state.
            beam.Velocity = PixelVelocity<RoomPixels>.Zero;
            Spawned.MotherBrains.Start(beam, new MotherBrainProjectileState(state));
        }

        /// <summary>
        /// Keeps hanging drool at the head position plus its mouth point. Zeroing velocity here
        /// means DroolFalling starts from rest.
        /// </summary>
        internal void HoldMotherBrainDroolAtMouth(EnemyProjectile drool)
        {
            var state = Drools.Of(drool);
            var mouth = state.MotherBrain.Head.Position.Whole + state.MouthPoint;
            drool.Position = drool.Position.WithWhole(mouth);
            drool.Velocity = PixelVelocity<RoomPixels>.Zero;
        }

        /// <summary>
        /// Onion ring update. While the mouth wait runs, the ring stays pinned to the mouth. After
        /// that it moves and is checked, in order, against the baby, Samus and the screen edges.
        /// </summary>
        internal void FlyMotherBrainOnionRing(EnemyProjectile ring, SamusState samus, int cameraX)
        {
            var state = OnionRings.Of(ring);
            var motherBrain = state.MotherBrain;
            if (state.MouthWait.StepKeepsRunning())
            {
                PinMotherBrainOnionRingToMouth(ring, motherBrain);
                return;
            }

            ring.Position = ring.Position.Advance(ring.Velocity.ToDisplacement());
            // The baby is checked only during a rainbow beam sequence and while it is not deleted.
            // At zero health the ring vanishes without an explosion.
            if (motherBrain.RainbowBeamSequence is { Baby: { IsDeleted: false } baby })
            {
                if (baby.Health == 0)
                {
                    ring.Delete();
                    return;
                }

                if (MotherBrainOnionRingOverlapsBaby(ring, baby))
                {
                    // Each baby hit adds one pending cry and applies onion-ring damage before the
                    // ring explodes.
                    motherBrain.PendingBabyCryCount++;
                    baby.ApplyMotherBrainOnionRingHit(MotherBrainAttackDamage.OnionRing);
                    ExplodeMotherBrainOnionRing(ring, ring.Position.Whole);
                    return;
                }
            }

            // Knockback direction follows the ring's signed X: Samus at X 100 with the ring at 120
            // is pushed toward lower X. It comes with 96 updates of invincibility and 5 of
            // knockback.
            if (MotherBrainOnionRingOverlapsSamus(ring, samus))
            {
                var position = ring.Position.Whole;
                SamusSuitDamage.Hurt(samus, MotherBrainAttackDamage.OnionRing);
                samus.RequestKnockback(
                    invincibilityUpdates: 96,
                    knockbackUpdates: 5,
                    direction: samus.Position.X.Whole < SignedPlace(ring).X
                        ? KnockbackHorizontalDirection.TowardLowerX
                        : KnockbackHorizontalDirection.TowardHigherX);
                ExplodeMotherBrainOnionRing(ring, position);
                return;
            }

            // Screen limits: Y must be within [32, 216) and visible X within [0, 248). For
            // example, camera X 512 with the ring at 770 gives visible X 258, so the ring
            // explodes. Only this exit path starts an earthquake.
            var screenPoint = SignedPlace(ring);
            int visibleX = screenPoint.X - cameraX;
            if (screenPoint.Y < 32
                || screenPoint.Y >= 216
                || screenPoint.X < 0
                || visibleX < 0
                || visibleX >= 256 - 8)
            {
                dependencies.Earthquake.Start(MotherBrainFightDefinitions.ProjectileExplosionShake, MotherBrainFightDefinitions.ProjectileExplosionShakeUpdates);
                ExplodeMotherBrainOnionRing(ring, ring.Position.Whole);
            }
        }

        /// <summary>
        /// The caller supplies the position, so callers read it before anything else changes the
        /// ring.
        /// </summary>
        private void ExplodeMotherBrainOnionRing(EnemyProjectile ring, Position16<RoomPixels> position)
        {
            ring.Delete();
            dependencies.Projectiles.SpawnDustOrExplosion(position, DustExplosionAnimation.SmallExplosion);
            dependencies.Encounter.RequestCueSound(MotherBrainSoundDefinitions.Explosion);
        }

        /// <summary>
        /// Turret update. Timers advance only while the turret is on screen. The
        /// DeleteTurretsAndRinkas flag removes it silently when it is off screen, and with smoke
        /// when it is on screen.
        /// </summary>
        private void OperateMotherBrainTurret(EnemyProjectile turret, Position16<RoomPixels> camera)
        {
            var motherBrain = Turrets.Of(turret).MotherBrain;
            if (!MotherBrainTurretIsOnScreen(turret, camera))
            {
                if (motherBrain.DeleteTurretsAndRinkas)
                    turret.Delete();
                return;
            }

            if (motherBrain.DeleteTurretsAndRinkas)
            {
                var position = turret.Position.Whole;
                turret.Delete();
                dependencies.Projectiles.SpawnDustOrExplosion(position, DustExplosionAnimation.Smoke);
                return;
            }

            var state = Turrets.Of(turret);
            // Rotation and firing timers run independently, so a turret can turn and fire in the
            // same update.
            if (state.RotationWait.StepRunsOut())
            {
                ResetMotherBrainTurretRotationTimer(turret);
                SelectNextMotherBrainTurretDirection(this, turret);
                // The turret pose animation is restarted with the new direction.
                turret.StartAnimation(new MotherBrainTurretAnimation(this, MotherBrainTurretPose.Turret(state.Direction)));
            }

            if (state.FiringWait.StepRunsOut())
            {
                ResetMotherBrainTurretCooldown(turret);
                SpawnMotherBrainTurretBullet(turret);
            }
        }

        /// <summary>
        /// Random rotation wait with a floor of 32 updates: a sample of 10 gives 32, and a sample
        /// of 50 stays 50.
        /// </summary>
        internal void ResetMotherBrainTurretRotationTimer(EnemyProjectile turret)
        {
            int wait = RandomSampleFieldSelections.Next(dependencies.Room.Random, MotherBrainRandomDefinitions.TurretRotationWait);
            Turrets.Of(turret).RotationWait.LastFor(Math.Max(wait, 32));
        }

        /// <summary>
        /// Random firing wait with a floor of 128 updates, taking the larger of the sample and 128
        /// just like the rotation wait.
        /// </summary>
        internal void ResetMotherBrainTurretCooldown(EnemyProjectile turret)
        {
            int wait = RandomSampleFieldSelections.Next(dependencies.Room.Random, MotherBrainRandomDefinitions.TurretFiringWait);
            Turrets.Of(turret).FiringWait.LastFor(Math.Max(wait, 128));
        }

        /// <summary>
        /// The bullet runs under the shared turret-bullet behavior, not under this one. When no
        /// slot is free, no bullet is fired.
        /// </summary>
        internal void SpawnMotherBrainTurretBullet(EnemyProjectile turret)
        {
            var direction = Turrets.Of(turret).Direction;
            var bullet = dependencies.Projectiles.AllocateEnemyProjectile(
                RoomEnemyProjectileKind.MotherBrainRoomTurretBullet,
                turretBullet,
                MotherBrainTurretDefinitions.Graphics,
                new MotherBrainTurretAnimation(turretBullet, MotherBrainTurretPose.Bullet(direction)));
            if (bullet is null)
                return;

            // The turret's current direction sets both the bullet's velocity and its start offset
            // from the turret.
            var definition = MotherBrainTurrets.ForDirection(direction);
            bullet.Velocity = definition.BulletVelocity;
            bullet.Position = bullet.Position.WithWhole(turret.Position.Whole + definition.BulletOffset);
        }

        /// <summary>
        /// Keeps the charging rainbow beam on the head position of the Mother Brain recorded for
        /// it.
        /// </summary>
        internal void PinMotherBrainRainbowCharge(EnemyProjectile projectile)
        {
            var motherBrain = MotherBrains.Of(projectile).MotherBrain.Head;
            projectile.Position = projectile.Position.WithWhole(motherBrain.Position.Whole);
        }
    }

    /// <summary>
    /// Static, so both behavior types can share it. An unknown cue fails in the lookup.
    /// </summary>
    private static void RunTurretCue(EnemyProjectile projectile, MotherBrainTurretCue cue)
        => RunTurretCueForMotherBrainTurretCue[cue](projectile);

    private static IdentityTable<MotherBrainTurretCue, Action<EnemyProjectile>> RunTurretCueForMotherBrainTurretCue =>
        field ??= new(new Dictionary<MotherBrainTurretCue, Action<EnemyProjectile>>() { [MotherBrainTurretCue.StopMoving] = (projectile) => projectile.HoldStill(), [MotherBrainTurretCue.Delete] = (projectile) => projectile.Delete() });

    /// <summary>
    /// Adds acceleration to Y velocity and moves the bomb. It returns true only on floor contact,
    /// which the caller uses to advance the bounce state.
    /// </summary>
    private static bool MoveMotherBrainBomb(MotherBrainProjectileBehavior owner, EnemyProjectile bomb, SignedEightEight acceleration)
    {
        bomb.Velocity = bomb.Velocity.WithY(bomb.Velocity.Y + acceleration);
        bomb.Position = bomb.Position.Advance(bomb.Velocity.ToDisplacement());
        // The check runs after every move, so the X velocity flips on each update while whole X
        // stays at 240 or more.
        if (bomb.Position.X.Whole >= 240)
            bomb.Velocity = bomb.Velocity.WithX(bomb.Velocity.X.Negated());
        if (bomb.Position.Y.Whole < 208)
            return false;

        // The bomb is clamped to the floor at Y 208. The bounce speed takes the sign of the
        // current X velocity, and Y gets the fixed bounce rise.
        bomb.Position = bomb.Position.WithWholeY(208);
        var bounceSpeed = owner.Bombs.Of(bomb).BounceSpeed;
        bomb.Velocity = new(
            bounceSpeed.AlongDirectionOf(bomb.Velocity.X),
            MotherBrainBombBounceDefinitions.BounceRise);
        return true;
    }

    /// <summary>
    /// Tells Mother Brain's state the bomb is gone before deleting it, so its count stays right.
    /// Callers read the position before calling.
    /// </summary>
    private static void DeleteMotherBrainBomb(EnemyProjectile bomb, MotherBrainEnemyState state, MotherBrainBombState bombState)
    {
        state.RecordBombRemoved(bombState);
        bomb.Velocity = PixelVelocity<RoomPixels>.Zero;
        bomb.Delete();
    }

    private static bool MotherBrainBombStrictOverlap(
        Position16<RoomPixels> first,
        Extent16<RoomPixels> firstRadius,
        Position16<RoomPixels> second,
        Extent16<RoomPixels> secondRadius)
    {
        // Compares the distance between the two centres with the summed radii on each axis.
        return StrictlyOverlap(first - second, firstRadius, secondRadius);
    }

    /// <summary>
    /// A strict test: touching edges do not count. With radii 8 and 8, centres 16 apart do not
    /// overlap, and 15 apart do.
    /// </summary>
    private static bool StrictlyOverlap(
        Offset16<RoomPixels> apart,
        Extent16<RoomPixels> firstRadius,
        Extent16<RoomPixels> secondRadius)
        => Math.Abs(apart.X) < firstRadius.X + secondRadius.X
            && Math.Abs(apart.Y) < firstRadius.Y + secondRadius.Y;

    /// <summary>
    /// Holds the subtitle still at (128, 192) every update.
    /// </summary>
    internal static void PinMotherBrainEscapeSubtitle(EnemyProjectile subtitle)
    {
        subtitle.Velocity = PixelVelocity<RoomPixels>.Zero;
        subtitle.Position = subtitle.Position.WithWhole(new(128, 192));
    }

    /// <summary>
    /// The top-left corner is inclusive and the bottom-right corner exclusive, on both axes.
    /// </summary>
    private static bool IsMotherBrainHandBeamOutsideArena(EnemyProjectile beam)
    {
        return beam.Position.Y.Whole < MotherBrainHandBeamDefinitions.ArenaTopLeft.Y
            || beam.Position.Y.Whole >= MotherBrainHandBeamDefinitions.ArenaBottomRight.Y
            || beam.Position.X.Whole < MotherBrainHandBeamDefinitions.ArenaTopLeft.X
            || beam.Position.X.Whole >= MotherBrainHandBeamDefinitions.ArenaBottomRight.X;
    }

    /// <summary>
    /// Drool falls along Y only. Once whole Y reaches the floor value, it is raised 4 pixels and
    /// the floor-hit animation starts on the given owner.
    /// </summary>
    internal static void DropMotherBrainDrool(MotherBrainProjectileBehavior owner, EnemyProjectile drool)
    {
        drool.Velocity = drool.Velocity.WithY(drool.Velocity.Y + MotherBrainFightDefinitions.DroolGravity);
        drool.Position = drool.Position.AdvanceY(drool.Velocity.Y.ToSixteenSixteenDelta());
        if (drool.Position.Y.Whole < MotherBrainFightDefinitions.DroolFloorY)
            return;

        drool.Position = drool.Position.WithWholeY(drool.Position.Y.Whole - 4);
        drool.StartAnimation(new MotherBrainEffectAnimation(owner, MotherBrainEffectSegment.DroolHitFloor));
    }

    /// <summary>
    /// Places the ring at the head position plus the fixed mouth offset.
    /// </summary>
    internal static void PinMotherBrainOnionRingToMouth(EnemyProjectile ring, MotherBrainEnemyState state)
    {
        ring.Position = ring.Position.WithWhole(state.Head.Position.Whole + MotherBrainFightDefinitions.MouthOffset);
    }

    /// <summary>
    /// The difference is the ring's signed place minus Samus's whole position, tested against both
    /// radii.
    /// </summary>
    private static bool MotherBrainOnionRingOverlapsSamus(EnemyProjectile ring, SamusState samus)
    {
        return StrictlyOverlap(
            new(SignedPlace(ring).X - samus.Position.X.Whole, SignedPlace(ring).Y - samus.Position.Y.Whole),
            ring.Radius,
            samus.Kinematics.Radius);
    }

    /// <summary>
    /// The baby is given a fixed 36 by 36 radius, not a value read from its own state.
    /// </summary>
    private static bool MotherBrainOnionRingOverlapsBaby(EnemyProjectile ring, BabyMetroidCutsceneState baby)
    {
        return StrictlyOverlap(
            SignedPlace(ring) - baby.SignedPlace,
            ring.Radius,
            new(36, 36));
    }

    /// <summary>
    /// Passes the whole position through OffRoomPlaces.Signed, and the checks above that test for
    /// coordinates below zero use this result.
    /// </summary>
    private static Offset16<RoomPixels> SignedPlace(EnemyProjectile projectile)
        => OffRoomPlaces.Signed(projectile.Position.Whole);

    /// <summary>
    /// Tries to turn in the current sense. If that direction is not allowed for this turret, the
    /// sense is reversed and the turret turns the other way, and that reversed turn is not checked
    /// again.
    /// </summary>
    internal static void SelectNextMotherBrainTurretDirection(MotherBrainProjectileBehavior owner, EnemyProjectile turret)
    {
        var turretState = owner.Turrets.Of(turret);
        var proposedDirection = MotherBrainTurrets.Turned(turretState.Direction, turretState.Turning);
        if (MotherBrainTurrets.IsRotationAllowed(turretState.Turret, proposedDirection))
        {
            turretState.Direction = proposedDirection;
            return;
        }

        turretState.Turning = turretState.Turning.Reversed();
        turretState.Direction = MotherBrainTurrets.Turned(turretState.Direction, turretState.Turning);
    }

    /// <summary>
    /// Adds the view offset and subtracts the camera. The turret counts as on screen when its
    /// screen Y is in [0, 256), its screen X is in [0, 264) and its own signed place is not
    /// negative.
    /// </summary>
    private static bool MotherBrainTurretIsOnScreen(EnemyProjectile turret, Position16<RoomPixels> camera)
    {
        var point = SignedPlace(turret);
        int screenY = point.Y + MotherBrainTurretDefinitions.ViewOffset.Y - camera.Y;
        if (point.Y < 0 || screenY < 0 || screenY >= 256)
            return false;

        int screenX = point.X + MotherBrainTurretDefinitions.ViewOffset.X - camera.X;
        return point.X >= 0 && screenX >= 0 && screenX < 264;
    }

    /// <summary>
    /// Flips BlocksSamusProjectiles every update, so the bullet blocks Samus's shots only on
    /// alternate updates. It is deleted as soon as its whole position lands in a non-air block.
    /// </summary>
    internal static void FlyMotherBrainTurretBullet(EnemyProjectile bullet, RoomLevelData level)
    {
        bullet.BlocksSamusProjectiles = !bullet.BlocksSamusProjectiles;
        bullet.Position = bullet.Position.Advance(bullet.Velocity.ToDisplacement());
        if (EnemyProjectileEngine.NonAirBlockAt(level, bullet.Position.Whole))
            bullet.Delete();
    }

    /// <summary>
    /// The rainbow impact explosion is placed at Samus's position plus its stored offset every
    /// update.
    /// </summary>
    internal static void AdvanceMotherBrainRainbowExplosion(MotherBrainProjectileBehavior owner, EnemyProjectile projectile, SamusState samus)
    {
        projectile.Position = projectile.Position.WithWhole(samus.Position.Whole + owner.FollowingExplosions.Of(projectile).Offset);
    }
}
