/*
 * Decides how Crocomire reacts to bombs, power bombs, shots and Samus's touch, and runs the
 * projectiles tied to the fight. Shots and bombs arrive with a hitbox reaction. Absorbed hits are
 * dropped and dust hits only raise a cloud; the rest take the mouth-shot path, which may add a
 * family-based amount to StepCounter, lengthens the hurt flash and marks the body hurt. A power
 * bomb resets StepCounter and starts a dedicated phase and animation once. The nested behavior
 * dispatches mouth shots, bridge fragments and spike-wall pieces through per-motion handler
 * tables, keeping per-projectile state in its two collections.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.Drawing;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Crocomire;

internal sealed partial class CrocomireCombat : IStateGraphNode
{
    /// <summary>
    /// Used to spawn dust clouds where shots land.
    /// </summary>
    private readonly EnemyProjectileEngine _projectiles;

    /// <summary>
    /// Supplies the enemy pass count that times the hurt-flash colour.
    /// </summary>
    private readonly EnemyFrameContext _frameContext;

    /// <summary>
    /// Handles ordinary touch damage before any push is applied.
    /// </summary>
    private readonly EnemyCollision _collision;

    /// <summary>
    /// A ClawTouch sets the whole X part of Samus's extra displacement to -4. Reactions absent from
    /// this table give no push.
    /// </summary>
    private static readonly Dictionary<EnemyReaction, int> TouchPushes = new Dictionary<EnemyReaction, int> { [CrocomireReactions.ClawTouch] = -4 };

    /// <summary>
    /// Steps a mouth hit adds to StepCounter, keyed by projectile family. The table is consulted
    /// only when nearRight holds, and a family absent here skips the step change entirely.
    /// </summary>
    private static readonly Dictionary<SamusProjectileFamily, int> MouthPushSteps = new Dictionary<SamusProjectileFamily, int>
    {
        [SamusProjectileFamily.Beam] = 2,
        [SamusProjectileFamily.Missile] = 1,
        [SamusProjectileFamily.SuperMissile] = 3,
    };

    /// <summary>
    /// Both behaviors share the engine, the drops and the encounter access. MouthShot gets the Shot
    /// segment, while Debris gets none.
    /// </summary>
    internal CrocomireCombat(EnemyProjectileEngine projectiles, EnemyFrameContext frameContext, EnemyCollision collision, EnemyDeathsAndDrops deathsAndDrops, CrocomireEncounterAccess access)
    {
        _projectiles = projectiles;
        _frameContext = frameContext;
        _collision = collision;
        MouthShot = new CrocomireProjectileBehavior(projectiles, deathsAndDrops, access, CrocomireProjectileSegment.Shot);
        Debris = new CrocomireProjectileBehavior(projectiles, deathsAndDrops, access, null);
    }

    internal CrocomireProjectileBehavior MouthShot { get; }

    internal CrocomireProjectileBehavior Debris { get; }

    internal void ApplyCrocomireHurtFlash(RoomEnemyPlace body, CrocomireEnemyState state)
    {
        // White shows only while the hurt flash runs and the current enemy pass falls in the
        // second half of HurtFlashShown. Otherwise the body is violet.
        if (body.HurtFlash.IsRunning && EnemyDrawPhaseDefinitions.HurtFlashShown.IsInSecondHalfAt(_frameContext.EnemyPassCount))
            state.Colours.ShowBody(CrocomireBodyColours.White);
        else
            state.Colours.ShowBody(CrocomireBodyColours.Violet);
    }

    /// <summary>
    /// A bomb is resolved like a shot at the bomb's position, using the reaction its hitbox
    /// selected.
    /// </summary>
    internal void ReactToCrocomireBomb(EnemyBombContext c, CrocomireEnemyState state) => ResolveCrocomireHitboxShot(state, c.PlacedBomb.Type, c.Bomb.Position.Whole, c.SelectedShot, c.Camera);

    internal static void ReactToCrocomirePowerBomb(EnemyPowerBombContext context, CrocomireEnemyState encounter) => ResolveCrocomirePowerBombReaction(context.Enemy, encounter);

    internal bool ReactToCrocomirePartShot(in EnemyShotContext c, CrocomireEnemyState encounter)
    {
        // An ordinary hitbox shot returns false, so the caller's normal shot handling runs. Any
        // other shot is consumed here without an impact and resolved against the part it struck.
        if (c.HitboxShot.IsOrdinary)
            return false;
        c.Projectiles.EnemyImpacts.TouchEnemyWithoutImpact(c.Shot, c.MarksCollision);
        ResolveCrocomireHitboxShot(encounter, c.Shot.Type, c.Projectile.Position.Whole, c.HitboxShot, c.Camera);
        return true;
    }

    internal void ReactToCrocomireTouch(EnemyTouchContext context)
    {
        // Ignore means no damage and no push.
        if (context.HitboxTouch == EnemyReaction.Ignore)
            return;
        _collision.ResolveOrdinaryTouch(context, TouchDeathAnimation.Play);
        if (TouchPushes.TryGetValue(context.HitboxTouch, out int step))
            context.Samus.Kinematics.ExtraDisplacement = context.Samus.Kinematics.ExtraDisplacement.WithWholeX(step);
    }

    private void ResolveCrocomireHitboxShot(CrocomireEnemyState state, SamusProjectileType projectileType, Position16<RoomPixels> projectile, EnemyReaction reaction, Position16<RoomPixels> camera)
    {
        // AbsorbedShot does nothing and DustShot only raises dust. Every other reaction is treated
        // as a hit on the mouth.
        if (reaction == CrocomireReactions.AbsorbedShot)
            return;
        if (reaction == CrocomireReactions.DustShot)
            SpawnCrocomireShotDust(projectileType, projectile);
        else
            ResolveCrocomireMouthShot(state, state.Body, projectileType, projectile, camera);
    }

    internal void ResolveCrocomireMouthShot(CrocomireEnemyState state, RoomEnemyPlace body, SamusProjectileType projectileType, Position16<RoomPixels> projectile, Position16<RoomPixels> camera)
    {
        // Invincibility ends on every mouth hit, including the uncharged-beam return below.
        body.Invincibility.End();
        // This is true when the body's left edge (X minus radius X) lies less than 256 pixels
        // right of the camera. With camera X 1000 and radius 40: body X 1290 gives 994 < 1000, so
        // true; body X 1300 gives 1004, so false.
        bool nearRight = body.Position.X.Whole - body.Radius.X - 256 < camera.X;
        // Push starts at 0, so when nearRight is false StepCounter gains nothing but StepBack is
        // still asked. A null push skips that block.
        int? push = 0;
        var family = projectileType.Family;
        if (nearRight)
            if (family == SamusProjectileFamily.Beam && !projectileType.IsChargedBeam)
            {
                // An uncharged beam here only holds the animation clock for 8 and raises dust,
                // with no hurt flash and no step change.
                body.AnimationClock.HoldFor(8);
                SpawnCrocomireShotDust(projectileType, projectile);
                return;
            }
            else
                push = MouthPushSteps.TryGetValue(family, out int step) ? step : null;
        if (push is int nonNullPush)
        {
            state.StepCounter += nonNullPush;
            if (state.StepBack.Ask())
                body.AnimationClock.Extend(8);
        }
        // Reached by every path except the uncharged-beam return.
        body.HurtFlash.Lengthen(14);
        body.MarkHurt();
    }

    private void SpawnCrocomireShotDust(SamusProjectileType projectileType, Position16<RoomPixels> projectile)
    {
        // Only super missiles raise the big cloud.
        var animation = projectileType.Family == SamusProjectileFamily.SuperMissile
            ? DustExplosionAnimation.BigDustCloud
            : DustExplosionAnimation.DustCloud;
        _projectiles.SpawnDustOrExplosion(projectile, animation);
    }

    private static void ResolveCrocomirePowerBombReaction(RoomEnemyPlace body, CrocomireEnemyState state)
    {
        // Power bombs have no effect outside the Fighting death stage.
        if (state.DeathStage.Entry is not CrocomireDeathStage.Fighting)
            return;
        // StepCounter is reset on every power bomb during the fight, even while the charge phase
        // already runs. The flash, phase change and animation happen only when entering that
        // phase.
        state.StepCounter = CrocomireFightDefinitions.PowerBombSteps;
        if (state.Phase == CrocomirePhase.PowerBombCharge)
            return;
        body.HurtFlash.Lengthen(CrocomireFightDefinitions.PowerBombFlash);
        body.MarkHurt();
        state.Phase = CrocomirePhase.PowerBombCharge;
        CrocomireEncounterAccess.StartCrocomireBodyAnimation(state, SelectCrocomirePowerBombAnimation(state));
    }

    /// <summary>
    /// With no current body frame, the mouth-not-open reaction is used; otherwise the animation is
    /// picked per frame.
    /// </summary>
    private static CrocomireBodyAnimation SelectCrocomirePowerBombAnimation(CrocomireEnemyState state) => state.BodyFrame is EnemyFrameId frame ? CrocomirePowerBombReactions.ForFrame(frame) : CrocomireBodyAnimation.PowerBombReactionMouthNotOpen;

    internal static void RunCrocomireProjectileFlight(EnemyProjectile projectile, Rooms.LevelData.RoomLevelData level)
    {
        // The || short-circuits, so the vertical move runs only if the horizontal one returned
        // false. A true from either move deletes the projectile.
        if (EnemyProjectileEngine.MoveProjectileAxis(projectile, level, Axis.Horizontal) || EnemyProjectileEngine.MoveProjectileAxis(projectile, level, Axis.Vertical))
            projectile.Delete();
    }

    /// <summary>
    /// Both components call SineVelocity with 4: X uses the aim advanced a quarter turn, and Y uses
    /// it advanced a half turn.
    /// </summary>
    internal static PixelVelocity<RoomPixels> CalculateCrocomireProjectileVelocity(TrigonometryAngle aim) => new(
        EnemyMath.SineVelocity(aim + TrigonometryAngle.QuarterTurn, 4),
        EnemyMath.SineVelocity(aim + TrigonometryAngle.HalfTurn, 4));

    internal static void RunCrocomireBridgeFragment(EnemyProjectile projectile, Rooms.LevelData.RoomLevelData level)
    {
        // Only vertical movement is tried. Gravity is added after a move that did not return true,
        // so the faster fall takes effect on the next call.
        if (EnemyProjectileEngine.MoveProjectileAxis(projectile, level, Axis.Vertical))
            projectile.Delete();
        else
            projectile.Velocity = projectile.Velocity.WithY(projectile.Velocity.Y + CrocomireBridgeFragmentDefinitions.Gravity);
    }

    internal static EnemyHitboxContact FindCrocomireBodyHitboxReaction(RoomEnemyPlace enemy, EnemyHitboxProbe probe)
    {
        // Every frame the body can show needs collision data, and an uncovered frame throws.
        if (!CrocomireBodyCollision.HasFrame(enemy.Frame))
            throw EnemyCollision.UncoveredFrame(enemy);
        // Components and their hitboxes are tested in order, and the first overlap wins. Each
        // hitbox is placed at the body position plus its component's offset.
        foreach (var component in CrocomireBodyCollision.ComponentsAt(enemy.Frame))
        {
            var origin = enemy.Position.Whole + component.Offset;
            foreach (var hitbox in component.Hitboxes)
                if (probe.Overlaps(origin.X + hitbox.Left, origin.Y + hitbox.Top, origin.X + hitbox.Right, origin.Y + hitbox.Bottom))
                    return EnemyHitboxContact.Struck(probe.Contact == HitboxContactKind.Shot ? hitbox.Shot : hitbox.Touch);
        }
        return EnemyHitboxContact.Missed;
    }

    internal sealed partial class CrocomireProjectileBehavior : EnemyProjectileMotionBehavior<CrocomireProjectileMotion>, IEnemyProjectileCues<CrocomireProjectileCue>, IStateGraphNode
    {
        internal EnemyProjectileStates<CrocomireProjectileState> Gradients { get; }

        internal EnemyProjectileStates<CrocomireSpikeWallPieceState> SpikeWallPieces { get; }

        private static readonly Dictionary<RoomEnemyProjectileKind, CrocomireProjectileMotion?> StartingMotions = new Dictionary<RoomEnemyProjectileKind, CrocomireProjectileMotion?>
        {
            [RoomEnemyProjectileKind.CrocomireProjectile] = CrocomireProjectileMotion.ShotAiming,
            [RoomEnemyProjectileKind.CrocomireBridgeCrumbling] = CrocomireProjectileMotion.BridgeFragmentFalling,
            [RoomEnemyProjectileKind.CrocomireSpikeWallPieces] = CrocomireProjectileMotion.SpikeWallCollapsing,
        };

        private readonly EnemyProjectileEngine projectiles;

        private readonly EnemyDeathsAndDrops deathsAndDrops;

        private readonly CrocomireEncounterAccess access;

        /// <summary>
        /// Holds Shot for MouthShot and null for Debris.
        /// </summary>
        private readonly CrocomireProjectileSegment? shot;

        /// <summary>
        /// Each kind starts in its StartingMotions entry. A null shot segment keeps the base shot
        /// animation.
        /// </summary>
        internal CrocomireProjectileBehavior(EnemyProjectileEngine projectiles, EnemyDeathsAndDrops deathsAndDrops, CrocomireEncounterAccess access, CrocomireProjectileSegment? shot)
            : base(StartingMotions)
        {
            this.projectiles = projectiles;
            this.deathsAndDrops = deathsAndDrops;
            this.access = access;
            this.shot = shot;
            Gradients = new();
            SpikeWallPieces = new();
        }

        /// <summary>
        /// With a segment present, the shot animation is a CrocomireProjectileAnimation built from
        /// this behavior and that segment.
        /// </summary>
        internal override EnemyProjectileAnimation ShotAnimation() => shot is not CrocomireProjectileSegment segment ? base.ShotAnimation() : new CrocomireProjectileAnimation(this, segment);

        /// <summary>
        /// The table is built on first use and cached in the property's backing field, so later
        /// calls reuse it. ShotAiming hands over to ShotFlying from its handler.
        /// </summary>
        private IdentityTable<CrocomireProjectileMotion, Action<EnemyProjectileMotionContext>> MoveForCrocomireProjectileMotion => field ??= new IdentityTable<CrocomireProjectileMotion, Action<EnemyProjectileMotionContext>>(new Dictionary<CrocomireProjectileMotion, Action<EnemyProjectileMotionContext>>
        {
            [CrocomireProjectileMotion.ShotAiming] = context => StartCrocomireProjectileFlight(context.Projectile, context.Level),
            [CrocomireProjectileMotion.ShotFlying] = context => RunCrocomireProjectileFlight(context.Projectile, context.Level),
            [CrocomireProjectileMotion.SpikeWallCollapsing] = context => RunCrocomireSpikeWallPiece(context.Projectile),
            [CrocomireProjectileMotion.BridgeFragmentFalling] = context => RunCrocomireBridgeFragment(context.Projectile, context.Level),
        });

        internal override void Move(EnemyProjectileMotionContext context, CrocomireProjectileMotion motion) => MoveForCrocomireProjectileMotion[motion](context);

        /// <summary>
        /// Cached like the motion table. SpawnDrops creates a drop from the Crocomire definition at
        /// the projectile's whole position.
        /// </summary>
        private IdentityTable<CrocomireProjectileCue, Action<EnemyProjectileCueContext, EnemyProjectile>> RunCueForCrocomireProjectileCue => field ??= new IdentityTable<CrocomireProjectileCue, Action<EnemyProjectileCueContext, EnemyProjectile>>(new Dictionary<CrocomireProjectileCue, Action<EnemyProjectileCueContext, EnemyProjectile>>
            {
                [CrocomireProjectileCue.SpawnDrops] = (context, projectile) => deathsAndDrops.SpawnEnemyDropFromDefinition(projectile.Position.Whole, EnemyDefinitionId.Crocomire, context.Samus),
                [CrocomireProjectileCue.Delete] = (context, projectile) => projectile.Delete(),
            });

        public void RunCue(EnemyProjectileCueContext context, CrocomireProjectileCue cue)
        {
            EnemyProjectile projectile = context.Projectile;
            RunCueForCrocomireProjectileCue[cue](context, projectile);
        }

        /// <summary>
        /// Runs on the first aiming call for a shot: it makes a horizontal move whose result is
        /// ignored, then aims toward offset (-64, gradient) taken from the shot's Gradients state.
        /// For example, gradient 0 aims straight along negative X. The motion then switches to
        /// ShotFlying, which deletes the shot once a move returns true.
        /// </summary>
        private void StartCrocomireProjectileFlight(EnemyProjectile projectile, Rooms.LevelData.RoomLevelData level)
        {
            EnemyProjectileEngine.MoveProjectileAxis(projectile, level, Axis.Horizontal);
            int gradient = Gradients.Of(projectile).Gradient;
            projectile.Velocity = CalculateCrocomireProjectileVelocity(EnemyMath.CalculateAimAngle(new Offset16<RoomPixels>(-64, gradient)));
            projectile.StartMotion(this, CrocomireProjectileMotion.ShotFlying);
        }

        private void RunCrocomireSpikeWallPiece(EnemyProjectile projectile)
        {
            var state = SpikeWallPieces.Of(projectile);
            var maximum = state.Piece.MaximumAcceleration;
            var acceleration = state.Acceleration;
            // Acceleration grows by AccelerationGrowth on each call and is clamped at the maximum.
            // With growth 3 and maximum 10, starting from 0 it goes 3, 6, 9, 10 and then stays at
            // 10.
            if (acceleration != maximum)
            {
                acceleration += state.Piece.AccelerationGrowth;
                if (acceleration >= maximum)
                    acceleration = maximum;
            }
            state.Acceleration = acceleration;
            // Gained takes the current X velocity, the acceleration, and FastestSpeed converted
            // from pixels. The piece then moves by the result directly, without the level movement
            // used by the other motions.
            var speed = CrocomireSpeedGain.Gained(projectile.Velocity.X, acceleration, SignedEightEight.FromPixels(state.Piece.FastestSpeed));
            projectile.Velocity = projectile.Velocity.WithX(speed);
            projectile.Position = projectile.Position.WithX(projectile.Position.X.MovedBy(speed));
            // Fall speed lives in the piece state and grows by PieceGravity on each call.
            state.FallSpeed += CrocomireSpikeMotionDefinitions.PieceGravity;
            projectile.Position = projectile.Position.AdvanceY(state.FallSpeed);
            // Pieces keep moving until their whole Y reaches 168.
            if (projectile.Position.Y.Whole < 168)
                return;
            // From that point the piece is removed and plays its crumble sound if it has one. It
            // leaves a big dust cloud at the position it held at that moment, followed by the big
            // explosion sound.
            var whole = projectile.Position.Whole;
            projectile.Delete();
            if (state.Piece.CrumbleSound is SoundEffectId cue)
                access.RequestCrocomireSound(cue);
            projectiles.SpawnDustOrExplosion(whole, DustExplosionAnimation.BigDustCloud);
            access.RequestCrocomireSound(CrocomireSoundDefinitions.BigExplosion);
        }
    }
}
