/*
 * Builds the two Draygon projectile behaviors, goop and wall turret shot, from one nested behavior
 * class configured by factory delegates that pick each one's starting motion and its shot and
 * touch animations. Each frame, a motion first checks for a power bomb blast, then advances the
 * projectile's angled flight, then handles contact with Samus or leaving the room. Cues dispatched
 * through a lookup table attach goop to Samus, spawn drops, delete the projectile or launch a
 * waiting turret shot. Samus's SlowdownLevel is shared state: attaching goop raises it, removing
 * goop lowers it, and a power bomb blast resets it to zero.
 */
using System.Runtime.CompilerServices;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.Core.Bosses.Draygon;

/// <summary>
/// Draygon's eye goop and wall turret shots. The goop sticks to Samus instead of hurting her
/// and slows her down; the wall turret shot waits for its fire cue. Both are freed by a nearby power
/// bomb.
/// </summary>
internal sealed partial class DraygonShots : IStateGraphNode
{
    /// <summary>
    /// Both behaviors get the same deathsAndDrops, which only the SpawnDrops cue uses.
    /// </summary>
    internal DraygonShots(EnemyDeathsAndDrops deathsAndDrops)
    {
        Goop = new(deathsAndDrops, StartsGoopFlying, StartsGoopShot, StartsGoopTouch);
        // No touch factory is passed here, so the turret shot's TouchAnimation returns null.
        WallTurretShot = new(deathsAndDrops, StartsHeld, StartsTurretShotExplosion);
    }

    internal DraygonShotBehavior Goop { get; }

    /// <summary>
    /// Reads the lazily built GoopFlying motion, so every goop from one behavior shares a single
    /// motion instance.
    /// </summary>
    private static EnemyProjectileOwnedMotion StartsGoopFlying(DraygonShotBehavior shots) => shots.GoopFlying;
    private static DraygonProjectileAnimation StartsGoopShot(DraygonShotBehavior goop) =>
        new(goop, DraygonProjectileSegment.GoopShot);
    private static DraygonProjectileAnimation StartsGoopTouch(DraygonShotBehavior goop) =>
        new(goop, DraygonProjectileSegment.GoopTouch);
    /// <summary>
    /// Returns no motion, so the turret shot stays put until the Fire cue starts TurretShotFlying.
    /// </summary>
    private static EnemyProjectileMotion StartsHeld(DraygonShotBehavior shots) => null;
    private static DustExplosionProjectileAnimation StartsTurretShotExplosion(DraygonShotBehavior shots) =>
        new(DustExplosionAnimation.SmallExplosion);

    internal DraygonShotBehavior WallTurretShot { get; }

    /// <summary>
    /// Looks up the angled flight state this behavior keeps for the projectile in Flights and
    /// advances it.
    /// </summary>
    private static void MoveDraygonProjectile(DraygonShotBehavior owner, EnemyProjectile projectile)
    {
        owner.Flights.Of(projectile).Advance(projectile);
    }

    private static void DeleteDraygonProjectileOutsideRoom(EnemyProjectile projectile)
    {
        // Uses whole-pixel coordinates: an X of 511 keeps the projectile, and an X or Y of 512 or
        // more deletes it.
        if (IsOutsideDraygonRoom(projectile)) projectile.Delete();
    }

    private static void RemoveAttachedDraygonGoop(EnemyProjectile goop, SamusState samus)
    {
        goop.Delete();
        // The decrement stops at zero, so a level of 2 becomes 1 and a level of 0 stays 0.
        samus.SlowdownLevel = samus.SlowdownLevel == 0 ? 0 : samus.SlowdownLevel - 1;
    }

    private static bool IsOutsideDraygonRoom(EnemyProjectile projectile) =>
        projectile.Position.X.Whole >= 512 ||
        projectile.Position.Y.Whole >= 512;

    internal sealed partial class DraygonShotBehavior(
        EnemyDeathsAndDrops deathsAndDrops,
        Func<DraygonShotBehavior, EnemyProjectileMotion> initial,
        Func<DraygonShotBehavior, EnemyProjectileAnimation> shot,
        Func<DraygonShotBehavior, EnemyProjectileAnimation>? touch = null)
        : EnemyProjectileBehavior(null, null), IEnemyProjectileCues<DraygonProjectileCue>, IStateGraphNode
    {
        /// <summary>
        /// These motions and the cue table are created on first use and cached for each behavior
        /// instance.
        /// </summary>
        private EnemyProjectileOwnedMotion? _goopFlying;
        private EnemyProjectileOwnedMotion? _goopStuckToSamus;
        private EnemyProjectileOwnedMotion? _turretShotFlying;
        private IdentityTable<DraygonProjectileCue,
            Action<EnemyProjectileCueContext, EnemyProjectile>>? _runCueForDraygonProjectileCue;

        /// <summary>
        /// Per-projectile state: Flights holds the angled flight that every motion advances, and
        /// Attached holds the stuck-goop state that RunAttachedDraygonGoop reads.
        /// </summary>
        internal EnemyProjectileStates<AngledFlightState> Flights { get; } = new();
        internal EnemyProjectileStates<DraygonGoopAttachedState> Attached { get; } = new();
        internal override EnemyProjectileAnimation ShotAnimation() => shot(this);
        internal override EnemyProjectileAnimation TouchAnimation() => touch?.Invoke(this);

        /// <summary>
        /// The room projectile kind is ignored; the constructor's factory alone chooses the
        /// starting motion.
        /// </summary>
        internal override EnemyProjectileMotion InitialMotion(RoomEnemyProjectileKind kind) => initial(this);

        internal EnemyProjectileOwnedMotion GoopFlying => _goopFlying ??=
            new("GoopFlying", RunFlyingDraygonGoop);

        internal EnemyProjectileOwnedMotion GoopStuckToSamus => _goopStuckToSamus ??=
            new("GoopStuckToSamus", RunAttachedDraygonGoop);

        internal EnemyProjectileOwnedMotion TurretShotFlying => _turretShotFlying ??=
            new("TurretShotFlying", RunFlyingTurretShot);

        private void RunFlyingDraygonGoop(EnemyProjectileMotionContext context) =>
            RunFlyingDraygonGoop(context.Projectile, context.Samus, context.SamusBombs.PowerBombExplosion);

        private void RunAttachedDraygonGoop(EnemyProjectileMotionContext context) =>
            RunAttachedDraygonGoop(context.Projectile, context.Samus, context.SamusBombs.PowerBombExplosion);

        private void RunFlyingTurretShot(EnemyProjectileMotionContext context)
        {
            // The order is power bomb check, then move, then the room bounds check, so a shot that
            // moves out of the room this frame is deleted in the same frame.
            FreePlaceIfPowerBombed(context.Projectile, context.Samus, context.SamusBombs.PowerBombExplosion);
            MoveDraygonProjectile(this, context.Projectile);
            DeleteDraygonProjectileOutsideRoom(context.Projectile);
        }

        /// <summary>
        /// The closures capture this behavior and deathsAndDrops, so each behavior has its own
        /// table.
        /// </summary>
        private IdentityTable<DraygonProjectileCue,
            Action<EnemyProjectileCueContext, EnemyProjectile>> RunCueForDraygonProjectileCue => _runCueForDraygonProjectileCue ??=
            new(new Dictionary<DraygonProjectileCue,
                Action<EnemyProjectileCueContext, EnemyProjectile>>
            {
                [DraygonProjectileCue.StickToSamus] = (context, projectile) =>
                    AttachDraygonGoopToSamus(projectile, context.Samus, context.SamusBombs.PowerBombExplosion),
                [DraygonProjectileCue.SpawnDrops] = (context, projectile) => deathsAndDrops.SpawnEnemyDropFromDefinition(
                    projectile.Position.Whole,
                    EnemyDefinitionId.DraygonEye,
                    context.Samus),
                [DraygonProjectileCue.Delete] = (context, projectile) => projectile.Delete(),
                [DraygonProjectileCue.Fire] = (_, projectile) => projectile.StartMotion(TurretShotFlying)
            });

        public void RunCue(EnemyProjectileCueContext context, DraygonProjectileCue cue)
        {
            var projectile = context.Projectile;
            // Picks the handler for the cue from the table and runs it on the cue context's
            // projectile.
            RunCueForDraygonProjectileCue[cue](context, projectile);
        }

        private void RunFlyingDraygonGoop(
            EnemyProjectile goop,
            SamusState samus,
            SamusPowerBombExplosionState powerBomb)
        {
            FreePlaceIfPowerBombed(goop, samus, powerBomb);
            MoveDraygonProjectile(this, goop);
            // Measures the gap on each axis with the room-edge distance helper; contact needs both
            // gaps to be strictly below the reach values.
            var horizontalDistance = Compatibility.DistanceAcrossRoomEdge.Between(samus.Position.X.Whole, goop.Position.X.Whole);
            var verticalDistance = Compatibility.DistanceAcrossRoomEdge.Between(samus.Position.Y.Whole, goop.Position.Y.Whole);
            if (horizontalDistance < DraygonArenaDefinitions.GoopTouchReach.X && verticalDistance < DraygonArenaDefinitions.GoopTouchReach.Y)
            {
                // On contact the goop switches to its touch animation and returns early, skipping
                // the room bounds deletion for this frame.
                goop.StartAnimation(new DraygonProjectileAnimation(this, DraygonProjectileSegment.GoopTouch));
                return;
            }

            DeleteDraygonProjectileOutsideRoom(goop);
        }

        private void AttachDraygonGoopToSamus(
            EnemyProjectile goop,
            SamusState samus,
            SamusPowerBombExplosionState powerBomb)
        {
            FreePlaceIfPowerBombed(goop, samus, powerBomb);
            // The goop sticks only if the raised level stays below GoopSlowdownLimit; at a level
            // of GoopSlowdownLimit - 1 the method returns and leaves the goop as it is.
            var slowdown = samus.SlowdownLevel + 1;
            if (slowdown >= DraygonArenaDefinitions.GoopSlowdownLimit) return;

            samus.SlowdownLevel = slowdown;
            // Records the new slowdown level in this goop's attached state before switching it to
            // the stuck motion.
            Attached.Start(goop, new DraygonGoopAttachedState(slowdown));
            goop.StartMotion(GoopStuckToSamus);
            // Stuck on Samus: never hurts her again and no longer blocks Samus' own shots.
            goop.BlocksSamusProjectiles = false;
            goop.CanDamageSamus = false;
            goop.PersistsOnSamusContact = true;
            samus.ClearHurtTimers();
        }

        internal void RunAttachedDraygonGoop(
            EnemyProjectile goop,
            SamusState samus,
            SamusPowerBombExplosionState powerBomb)
        {
            FreePlaceIfPowerBombed(goop, samus, powerBomb);
            // Any body attack other than None knocks this goop off and lowers the slowdown by one.
            if (samus.HorizontalSpeed.BodyAttack != SuperMetroid.Core.Samus.Movement.SamusBodyAttack.None)
            {
                RemoveAttachedDraygonGoop(goop, samus);
                return;
            }

            var attached = Attached.Of(goop);
            // The goop follows Samus's X, and its Y is her Y plus StackPosition times
            // GoopStackSpacing, minus 12; with a StackPosition of 0 it sits exactly 12 pixels
            // below her Y value.
            goop.Position = goop.Position.WithWhole(new(
                samus.Position.X.Whole,
                samus.Position.Y.Whole + attached.StackPosition * DraygonArenaDefinitions.GoopStackSpacing - 12));

            // When the attached lifetime runs out, the goop is deleted and the slowdown drops by
            // one, just as it does after a body attack.
            if (attached.Lifetime.StepRunsOut()) RemoveAttachedDraygonGoop(goop, samus);
        }

        private static void FreePlaceIfPowerBombed(
            EnemyProjectile projectile,
            SamusState samus,
            SamusPowerBombExplosionState powerBomb)
        {
            var radius = powerBomb.Blast.ExplosionRadius.WholePixels;
            // A radius of zero means no blast is active, so nothing is freed.
            if (radius == 0) return;

            // The vertical reach is about three quarters of the radius: a radius of 32 gives (32 +
            // 16) / 2 = 24, and 33 gives (33 + 17) / 2 = 25.
            var verticalRadius = (radius + (radius + 1) / 2) / 2;
            // The test is a box rather than a circle, and the projectile must be strictly inside
            // it on both axes.
            if (Compatibility.DistanceAcrossRoomEdge.Between(powerBomb.Position.X, projectile.Position.X.Whole) >= radius ||
                Compatibility.DistanceAcrossRoomEdge.Between(powerBomb.Position.Y, projectile.Position.Y.Whole) >= verticalRadius)
                return;

            projectile.FreePlace();
            // Resets the slowdown all the way to zero, not by one, no matter how many goops were
            // attached.
            samus.SlowdownLevel = 0;
        }
    }
}
