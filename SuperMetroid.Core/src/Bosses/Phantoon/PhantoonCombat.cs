/*
 * Resolves Samus shots, bombs and touches against the Phantoon boss body, and drives the motion of
 * its flame projectiles. Projectile hits are filtered, matched against body hitboxes and damaged
 * in ResolvePhantoonProjectileHits. Bomb hits arrive through PhantoonBombReaction. Both paths end
 * in ResolvePhantoonShotReaction, which moves the shared PhantoonEnemyState into a death sequence,
 * a fade-out, or a shortened vulnerable window. The nested PhantoonFlameBehavior keeps per-flame
 * state in three tables and exposes cached motions that each flame switches between, such as
 * falling, then a landing pause, then bouncing for casual flames. Two behavior instances are built
 * per combat object, differing only in starting motion and shot animation.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Drawing;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Phantoon;

internal sealed partial class PhantoonCombat
{
    /// <summary>
    /// The room binding supplies the area passed to shot damage and the random stream advanced on
    /// eye-open hits.
    /// </summary>
    private readonly EnemyRoomBinding _room;
    /// <summary>
    /// Started with a fixed duration argument of 30 whenever a super missile strikes a hitbox.
    /// </summary>
    private readonly RoomEarthquake _earthquake;
    private readonly EnemyAudioQueue _audio;
    private readonly EnemyCollision _collision;

    /// <summary>
    /// The deaths-and-drops service is not kept in a field; it is handed only to the two flame
    /// behaviors, which use it when a flame's drop cue runs.
    /// </summary>
    internal PhantoonCombat(
        EnemyRoomBinding room,
        RoomEarthquake earthquake,
        EnemyAudioQueue audio,
        EnemyCollision collision,
        EnemyDeathsAndDrops deathsAndDrops)
    {
        _room = room;
        _earthquake = earthquake;
        _audio = audio;
        _collision = collision;
        // Destroyable flames begin as falling casual flames and show the dying segment when shot.
        // Starting flames wait for the intro and show the burning segment when shot. Both starter
        // methods are static and just pick a motion off the behavior instance they are given.
        DestroyableFlame = new(
            audio,
            deathsAndDrops,
            StartsCasualFalling,
            shot: PhantoonFlameSegment.Dying);
        StartingFlame = new(
            audio,
            deathsAndDrops,
            StartsIntroWaiting,
            shot: PhantoonFlameSegment.Burning);
    }

    /// <summary>
    /// Built on first read and cached in the backing field, so every caller gets the same reaction
    /// object. Generic death is off because the shot reaction starts Phantoon's own death sequence
    /// when health reaches 0.
    /// </summary>
    internal EnemyBombReaction PhantoonBombReaction =>
        field ??= new EnemyBombReaction
        {
            RunsGenericDeath = false,
            ShowsHitBurst = EnemyBombReaction.NeverShowsHitBurst,
            AfterCommon = ResolvePhantoonBombReaction,
        };

    private void ResolvePhantoonBombReaction(EnemyBombHitContext c)
    {
        // Health has already dropped when this runs, so damage is the difference since the hit
        // began: 1000 before and 990 now gives 10.
        int damage = c.HealthBefore - c.Enemy.Health;
        ResolvePhantoonShotReaction(c.Enemy, (PhantoonEntity.EncounterOf(c.Enemy)), c.PlacedBomb.Type, damage);
    }

    internal PhantoonFlameBehavior DestroyableFlame { get; }

    private static EnemyProjectileOwnedMotion StartsCasualFalling(PhantoonFlameBehavior flames) =>
        flames.CasualFalling;

    internal PhantoonFlameBehavior StartingFlame { get; }

    private static EnemyProjectileOwnedMotion StartsIntroWaiting(PhantoonFlameBehavior flames) =>
        flames.IntroWaiting;

    public void ResolvePhantoonProjectileHits(PhantoonEnemyState state, SamusProjectileSystem projectiles, SamusBombProjectileSystem samusBombs)
    {
        Ensure.NotNull(state);
        Ensure.NotNull(projectiles);
        Ensure.NotNull(samusBombs);

        // The early return skips the whole shot loop in four cases: shots pass through the current
        // frame, invincibility is running, the body is deleted, or the body ignores Samus. Both
        // ClosePhantoonAfterDamage and the health-0 path set that ignore flag.
        RoomEnemyPlace enemy = state.Body;
        if (CommonEnemyEmptyFrames.ShotsPass(enemy) || enemy.Invincibility.IsRunning
            || enemy.Presence.HasAny(EnemyPresence.Deleted)
            || enemy.Contact.HasAny(EnemyContact.IgnoresSamus))
        {
            return;
        }

        // At most one projectile is resolved per call. The loop breaks after the first one that
        // strikes a body hitbox, even when that hit is ignored.
        foreach (SamusProjectile projectile in projectiles.Shots)
        {
            // Only projectiles whose occupant carries an enemy collision payload can hit; all
            // others are skipped.
            if (projectile.Occupant is not { HasEnemyCollisionPayload: true } occupant)
            {
                continue;
            }

            SamusProjectileType projectileType = occupant.Type;
            int immediateDamage = occupant.Damage;
            SamusProjectileFamily family = occupant.Type.Family;
            // Bombs and explosions are left out here and reach Phantoon through
            // PhantoonBombReaction instead.
            if (!family.IsBombOrExplosion
                && (EnemyCollision.FindFrameHitboxContact(
                    enemy, projectile.Position.Whole, projectile.Radius, HitboxContactKind.Shot) is EnemyHitboxContact.StruckHitbox shot))
            {
                EnemyReaction reaction = shot.Reaction;
                // The earthquake starts before the ignore test, so a super missile shakes the room
                // even when the hitbox ignores it or Phantoon lets shots pass.
                if (family == SamusProjectileFamily.SuperMissile)
                    _earthquake.Start(SuperMissileDefinitions.EnemyHitEarthquake, 30);
                // An ignoring hitbox, or a phase whose hit response is Passes, uses up the contact
                // without damage or any reaction. The flag argument is worked out the same way as
                // in the damaging path below.
                if (reaction == EnemyReaction.Ignore || state.Phase.Hit == PhantoonHitResponse.Passes)
                {
                    projectiles.EnemyImpacts.TouchEnemyWithoutImpact(
                        occupant,
                        enemy.Contact.HasAny(EnemyContact.BlocksPlasmaBeam)
                        || !projectileType.HasAnyBeam(SamusBeamFlags.Plasma));
                    break;
                }

                projectiles.EnemyImpacts.TouchEnemyWithoutImpact(
                    occupant,
                    enemy.Contact.HasAny(EnemyContact.BlocksPlasmaBeam) || !occupant.Type.HasAnyBeam(SamusBeamFlags.Plasma));
                // The reaction receives the health that ApplyNormalShotDamage reports as lost, not
                // the projectile's listed damage. That reported figure is what feeds the round
                // total.
                int shotDamage = _collision.ApplyNormalShotDamage(
                    state.BodyOccupant, occupant, projectileType, immediateDamage, _room.Area).HealthLost;
                ResolvePhantoonShotReaction(enemy, state, projectileType, shotDamage);
                break;
            }
        }
    }

    /// <summary>
    /// $B4C8F resolves Phantoon after body damage: death start, ordinary flash with a 1..16 retry wait,
    /// eye-open death/rage damage, or eye-closed sponge damage.
    /// </summary>
    internal void ResolvePhantoonShotReaction(
        RoomEnemyPlace body, PhantoonEnemyState state, SamusProjectileType projectileType, int damage)
    {
        // Zero health is checked before IsHurt, so the killing hit starts the death sequence in
        // any phase. The cry and the flash rearm still happen first.
        if (body.Health == 0)
        {
            PhantoonAudioRequests.RequestPhantoonCombatSound(
                _audio,
                PhantoonSoundDefinitions.ShotCry);
            state.Round.RearmHurtFlash();
            // $B4C8F re-applies the ignore masks at health 0.
            body.Contact = body.Contact.With(EnemyContact.IgnoresSamus);
            BeginPhantoonDeathSequence(state);
            return;
        }

        // A hit that left the body not hurt produces no cry and no state change.
        if (!body.IsHurt)
            return;

        PhantoonAudioRequests.RequestPhantoonCombatSound(
            _audio,
            PhantoonSoundDefinitions.ShotCry);
        SamusProjectileFamily family = projectileType.Family;
        // Eye-open and swooping are the only responses where damage counts; every other response
        // only rearms the hurt flash.
        bool eyeOpen = state.Phase.Hit == PhantoonHitResponse.OpensVulnerableWindow;
        bool swooping = state.Phase.Hit == PhantoonHitResponse.Swooping;
        if (eyeOpen || swooping)
        {
            // A super missile dealing 300 or more ends the window at once and skips the round
            // total. The same missile dealing 200 falls through to the round damage path like any
            // other shot.
            if (damage >= 300
                && family == SamusProjectileFamily.SuperMissile)
            {
                ClosePhantoonAfterDamage(body, state, PhantoonPhase.FadeOutBeforeRage);
            }
            else
            {
                // Round damage builds across hits until it reaches RoundDamageThreshold. When
                // swooping, reaching it only cuts the phase wait to 1 and leaves the total in
                // place. When the eye is open, reaching it closes Phantoon and resets the total to
                // 0.
                state.Round.Damage += damage;
                if (state.Round.Damage >= PhantoonPatternDefinitions.RoundDamageThreshold)
                {
                    if (swooping)
                        state.PhaseWait.LastFor(1);
                    else
                        ClosePhantoonAfterDamage(body, state, PhantoonPhase.FadeOutWhileSwooping);
                    state.Round.RearmHurtFlash();
                }
                else if (eyeOpen)
                {
                    // A damaging eye-open hit below the threshold advances the room random stream
                    // once, although no value is used here.
                    _room.Random.Advance();
                    state.Round.RearmHurtFlash();
                    // Only the first such hit in a window switches its end to a swoop and caps the
                    // remaining wait: 40 updates left becomes 16, while 10 stays 10. Later hits
                    // find WindowEnd already set to Swoop and change only the flash.
                    if (state.WindowEnd != PhantoonWindowEnd.Swoop)
                    {
                        state.WindowEnd = PhantoonWindowEnd.Swoop;
                        if (state.PhaseWait.UpdatesLeft >= 16)
                            state.PhaseWait.LastFor(16);
                    }
                }
                else
                {
                    state.Round.RearmHurtFlash();
                }
            }
        }
        else
        {
            state.Round.RearmHurtFlash();
        }
    }

    private static void ClosePhantoonAfterDamage(
        RoomEnemyPlace body, PhantoonEnemyState state, PhantoonPhase fadeOut)
    {
        // Moves to the given fade-out phase, marks the window as ending with the eye closing, and
        // clears round damage so the next window counts from 0. The body is then set to ignore
        // Samus, which makes ResolvePhantoonProjectileHits return early until that flag is
        // cleared.
        state.Phase = fadeOut;
        state.WindowEnd = PhantoonWindowEnd.EyeCloses;
        state.Round.Damage = 0;
        state.Translucent = true;
        state.ShowBody(PhantoonBodyHitArea.SolidifyingCentre);
        state.EyePart.StartAnimation(PhantoonPartSegment.EyeClose);
        body.Contact = body.Contact.With(EnemyContact.IgnoresSamus);
        state.BodyFade.Resume();
        state.Round.RearmHurtFlash();
    }

    private static void BeginPhantoonDeathSequence(PhantoonEnemyState state)
    {
        // A kill during a swoop, or during the fade-out that follows one, finishes the swoop
        // first; any other phase goes straight to the dying fade. The figure-eight direction is
        // reset to forwards and the body wave switches to its death scroll.
        state.Phase = state.Phase == PhantoonPhase.Swooping
            || state.Phase == PhantoonPhase.FadeOutWhileSwooping
                ? PhantoonPhase.FinishFatalSwoop
                : PhantoonPhase.DyingFadeInOut;
        state.FigureEight.Direction = PhantoonPathDirection.Forwards;
        state.BodyFade.Resume();
        state.BodyWave.InitializeDeathScroll();
        state.Translucent = true;
    }

    internal static void RunPhantoonCasualFlameFalling(
        PhantoonFlameBehavior owner, EnemyProjectile flame, RoomLevelData level)
    {
        // Gravity is added to the vertical speed on every update before moving, so the fall speeds
        // up until the vertical move returns true, which this code treats as landing.
        flame.Velocity = flame.Velocity.WithY(
            flame.Velocity.Y + PhantoonFlameMotionDefinitions.FlameGravity);
        if (!EnemyProjectileEngine.MoveProjectileAxis(flame, level, Axis.Vertical)) return;
        // On landing, the flame becomes harmful to Samus and blocks her shots. It then switches to
        // the landing pause, gets fresh casual state, and is shifted down by FlameLandingDrop.
        flame.CanDamageSamus = true;
        flame.BlocksSamusProjectiles = true;
        flame.StartMotion(owner.CasualLanding);
        flame.StartAnimation(new PhantoonFlameAnimation(owner, PhantoonFlameSegment.CasualHitGround));
        owner.Casuals.Start(flame, new PhantoonCasualFlameState());
        flame.Position = flame.Position.WithWholeY(flame.Position.Y.Whole + PhantoonArenaDefinitions.FlameLandingDrop);
    }

    internal static void RunPhantoonCasualFlameLandingPause(
        PhantoonFlameBehavior owner, EnemyProjectile flame, int frameCounter)
    {
        // The flame stays put until the landing-pause timer in its casual state runs out.
        if (!owner.Casuals.Of(flame).LandingPause.StepRunsOut())
        {
            return;
        }

        // Leaving the pause raises the flame by 8 and launches it upward at CasualRiseSpeed. It
        // drifts left or right depending on which half of the cadence period the frame counter
        // falls in.
        flame.StartMotion(owner.CasualBouncing);
        flame.StartAnimation(new PhantoonFlameAnimation(owner, PhantoonFlameSegment.Burning));
        flame.Position = flame.Position.WithWholeY(
            flame.Position.Y.Whole - 8);
        flame.Velocity = flame.Velocity.WithY(PhantoonArenaDefinitions.CasualRiseSpeed);
        flame.Velocity = flame.Velocity.WithX(
            PhantoonArenaDefinitions.CasualDriftSpeed.Toward(
                PhantoonCadenceDefinitions.RisingFlameDriftsLeft.IsInSecondHalfAt(frameCounter)
                    ? HorizontalDirection.Left : HorizontalDirection.Right));
    }

    internal static void RunPhantoonCasualFlameBouncing(
        PhantoonFlameBehavior owner, EnemyProjectile flame, RoomLevelData level)
    {
        // A vertical hit counts a bounce. The first bounce relaunches at CasualFirstBounceSpeed
        // and later ones at CasualLaterBounceSpeed, until the count reaches CasualBounces and the
        // flame rests. The horizontal move is tried only on updates with no vertical hit, and a
        // horizontal hit also rests the flame.
        flame.Velocity = flame.Velocity.WithY(
            flame.Velocity.Y + PhantoonFlameMotionDefinitions.FlameGravity);
        if (EnemyProjectileEngine.MoveProjectileAxis(flame, level, Axis.Vertical))
        {
            PhantoonCasualFlameState casual = owner.Casuals.Of(flame);
            casual.Bounces++;
            if (casual.Bounces >= PhantoonArenaDefinitions.CasualBounces)
            {
                RestPhantoonCasualFlame(owner, flame);
            }
            else
            {
                flame.Velocity = flame.Velocity.WithY(
                    casual.Bounces == 1 ? PhantoonArenaDefinitions.CasualFirstBounceSpeed : PhantoonArenaDefinitions.CasualLaterBounceSpeed);
            }
        }
        else if (EnemyProjectileEngine.MoveProjectileAxis(flame, level, Axis.Horizontal))
        {
            RestPhantoonCasualFlame(owner, flame);
        }
    }

    private static void RestPhantoonCasualFlame(PhantoonFlameBehavior owner, EnemyProjectile flame)
    {
        // Resting switches to the resting animation and holds the flame still; no further motion
        // is started here.
        flame.StartAnimation(new PhantoonFlameAnimation(owner, PhantoonFlameSegment.CasualResting));
        flame.HoldStill();
    }

    internal static void PositionPhantoonFlameAroundBody(
        EnemyProjectile flame, RoomEnemyPlace body, TrigonometryAngle angle, int radius)
    {
        // Both offsets are sine readings of the same radius. The vertical one turns the angle by a
        // half and then a quarter turn, three quarters in all, so the two components stay a fixed
        // phase apart and trace a circle. That circle is centred at FlameCircleCentre relative to
        // the body.
        int offsetX = ReadPhantoonFlameComponent(angle, radius);
        int offsetY = ReadPhantoonFlameComponent(
            angle.TurnedBy(TrigonometryAngle.HalfTurn).TurnedBy(TrigonometryAngle.QuarterTurn), radius);
        flame.Position = flame.Position.WithWhole(
            body.Position.Whole
            + PhantoonArenaDefinitions.FlameCircleCentre
            + new Offset16<RoomPixels>(offsetX, offsetY));
    }

    /// <summary>
    /// Scales the sine of the angle by the radius after it passes through RadiusInUse.
    /// </summary>
    internal static int ReadPhantoonFlameComponent(TrigonometryAngle angle, int radius) =>
        UnitComponent.SineOf(angle).ReachOf(ShortCircleProduct.RadiusInUse(radius));

    private static void DeletePhantoonFlameOutsideRoom(PhantoonFlameBehavior owner, EnemyProjectile flame)
    {
        // Only the far edges are tested: a whole X or Y of 256 or more starts the delete
        // animation.
        if (flame.Position.X.Whole >= 256
            || flame.Position.Y.Whole >= 256)
        {
            flame.StartAnimation(new PhantoonFlameAnimation(owner, PhantoonFlameSegment.Delete));
        }
    }

    internal void ReactToPhantoonBodyTouch(EnemyTouchContext context)
    {
        // Touches on an ignoring hitbox do nothing; all other touches use the ordinary touch path
        // with the death animation skipped.
        if (context.HitboxTouch == EnemyReaction.Ignore)
            return;
        _collision.ResolveOrdinaryTouch(context, TouchDeathAnimation.Skip);
    }
    internal static EnemyHitboxContact FindPhantoonHitboxReaction(
        RoomEnemyPlace enemy, PhantoonBodyHitArea bodyHitArea, EnemyHitboxProbe probe)
    {
        // Components for the current frame and body hit area are checked in order, and each
        // component's hitboxes are offset from the body position. The first overlapping box
        // decides the result: its shot reaction for shot probes, its touch reaction otherwise, and
        // Missed when nothing overlaps.
        foreach (EnemyCollisionComponent component in PhantoonCollision.ComponentsAt(enemy.Frame, bodyHitArea))
        {
            Position16<RoomPixels> origin = enemy.Position.Whole + component.Offset;
            foreach (EnemyCollisionHitbox hitbox in component.Hitboxes)
                if (probe.Overlaps(origin.X + hitbox.Left, origin.Y + hitbox.Top,
                        origin.X + hitbox.Right, origin.Y + hitbox.Bottom))
                    return EnemyHitboxContact.Struck(probe.Contact == HitboxContactKind.Shot ? hitbox.Shot : hitbox.Touch);
        }
        return EnemyHitboxContact.Missed;
    }

    internal sealed partial class PhantoonFlameBehavior(
        EnemyAudioQueue audio,
        EnemyDeathsAndDrops deathsAndDrops,
        Func<PhantoonFlameBehavior, EnemyProjectileOwnedMotion> initial,
        PhantoonFlameSegment shot)
        : EnemyProjectileBehavior(null, null),
            IEnemyProjectileCues<PhantoonFlameCue>
    {
        /// <summary>
        /// There is one state table per flame family: orbiting flames (intro, rage and spiral),
        /// rain flames and casual flames. Each motion below looks up its flame in the matching
        /// table.
        /// </summary>
        internal EnemyProjectileStates<PhantoonOrbitingFlameState> Orbits { get; } = new();
        internal EnemyProjectileStates<PhantoonRainFlameState> Rains { get; } = new();
        internal EnemyProjectileStates<PhantoonCasualFlameState> Casuals { get; } = new();

        /// <summary>
        /// The shot animation segment and the starting motion both come from constructor arguments,
        /// so one class serves both the destroyable and the starting flame sets.
        /// </summary>
        internal override EnemyProjectileAnimation? ShotAnimation() =>
            new PhantoonFlameAnimation(this, shot);

        internal override EnemyProjectileMotion? InitialMotion(RoomEnemyProjectileKind kind) =>
            initial(this);

        /// <summary>
        /// Each motion is created on first access and then cached, so a flame switched to a given
        /// motion always gets the same motion object.
        /// </summary>
        internal EnemyProjectileOwnedMotion IntroWaiting =>
            field ??= new("IntroWaiting", MoveIntroWaiting);

        private void MoveIntroWaiting(EnemyProjectileMotionContext context) =>
            RunPhantoonStartingFlameWaiting(context.Projectile);

        internal EnemyProjectileOwnedMotion IntroOrbiting =>
            field ??= new("IntroOrbiting", MoveIntroOrbiting);

        private void MoveIntroOrbiting(EnemyProjectileMotionContext context) =>
            RunPhantoonStartingFlameOrbit(context.Projectile, context.FrameCounter);

        internal EnemyProjectileOwnedMotion CasualFalling =>
            field ??= new("CasualFalling", MoveCasualFalling);

        private void MoveCasualFalling(EnemyProjectileMotionContext context) =>
            PhantoonCombat.RunPhantoonCasualFlameFalling(this, context.Projectile, context.Level);

        internal EnemyProjectileOwnedMotion CasualLanding =>
            field ??= new("CasualLanding", MoveCasualLanding);

        private void MoveCasualLanding(EnemyProjectileMotionContext context) =>
            PhantoonCombat.RunPhantoonCasualFlameLandingPause(this, context.Projectile, context.FrameCounter);

        internal EnemyProjectileOwnedMotion CasualBouncing =>
            field ??= new("CasualBouncing", MoveCasualBouncing);

        private void MoveCasualBouncing(EnemyProjectileMotionContext context) =>
            PhantoonCombat.RunPhantoonCasualFlameBouncing(this, context.Projectile, context.Level);

        internal EnemyProjectileOwnedMotion RageOrbiting =>
            field ??= new("RageOrbiting", MoveRageOrbiting);

        private void MoveRageOrbiting(EnemyProjectileMotionContext context) =>
            RunPhantoonEnragedFlame(context.Projectile);

        internal EnemyProjectileOwnedMotion RainFalling =>
            field ??= new("RainFalling", MoveRainFalling);

        private void MoveRainFalling(EnemyProjectileMotionContext context) =>
            RunPhantoonRainFlame(context.Projectile, context.Level);

        internal EnemyProjectileOwnedMotion SpiralOrbiting =>
            field ??= new("SpiralOrbiting", MoveSpiralOrbiting);

        private void MoveSpiralOrbiting(EnemyProjectileMotionContext context) =>
            RunPhantoonSpiralFlame(context.Projectile);
        /// <summary>
        /// Maps each cue to its action: SpawnDrop asks for a drop at the flame's position for the
        /// current Samus, and Delete removes the projectile.
        /// </summary>
        private IdentityTable<PhantoonFlameCue, Action<EnemyProjectileCueContext, EnemyProjectile>>
            RunCueForPhantoonFlameCue => field ??= new(new Dictionary<PhantoonFlameCue,
                Action<EnemyProjectileCueContext, EnemyProjectile>>
        {
            [PhantoonFlameCue.SpawnDrop] = (context, projectile) =>
                RequestPhantoonFlameDrop(projectile, context.Samus),
            [PhantoonFlameCue.Delete] = (context, projectile) => projectile.Delete(),
        });

        public void RunCue(EnemyProjectileCueContext context, PhantoonFlameCue cue)
        {
            EnemyProjectile projectile = context.Projectile;
            RunCueForPhantoonFlameCue[cue].Invoke(context, projectile);
        }

        private void RunPhantoonStartingFlameWaiting(EnemyProjectile flame)
        {
            // Starting flames stay still until Phantoon reaches WaitForStartingFlamesToDisappear.
            // They then begin orbiting at IntroCircleRadius, with a full-radius hold lasting
            // IntroCircleHoldUpdates.
            PhantoonOrbitingFlameState flameState = Orbits.Of(flame);
            if (flameState.Phantoon.Phase
                != PhantoonPhase.WaitForStartingFlamesToDisappear)
                return;
            flame.StartMotion(IntroOrbiting);
            flameState.FullRadiusHold.LastFor(PhantoonFlameMotionDefinitions.IntroCircleHoldUpdates);
            flameState.Radius = PhantoonFlameMotionDefinitions.IntroCircleRadius;
        }

        private void RunPhantoonStartingFlameOrbit(EnemyProjectile flame, int frameCounter)
        {
            PhantoonOrbitingFlameState flameState = Orbits.Of(flame);
            PhantoonEnemyState state = flameState.Phantoon;
            // The radius shrinks by 1 only after the hold has run out, and then only on frames
            // where OrbitCloses is due. The hold is stepped on every update, while the cadence is
            // checked only once the hold reports it has run out.
            if (flameState.FullRadiusHold.StepRunsOut()
                && PhantoonCadenceDefinitions.OrbitCloses.IsDue(frameCounter))
            {
                // At radius 0 the flame is placed on the circle centre and starts its delete
                // animation, returning before the angle advances.
                if (--flameState.Radius == 0)
                {
                    // $ACC4F/$ACC86 force final orbital
                    // coordinate before its death animation reaches non-advancing frame.
                    flame.Position = flame.Position.WithWhole(
                        state.Body.Position.Whole + PhantoonArenaDefinitions.FlameCircleCentre);
                    flame.StartAnimation(new PhantoonFlameAnimation(this, PhantoonFlameSegment.Delete));
                    return;
                }
            }
            // The angle advances by a fixed turn on every update, including during the hold, and
            // the position is recomputed from the body each time, so the flame follows the moving
            // body.
            flameState.Angle += PhantoonFlameMotionDefinitions.StartingTurnPerUpdate;
            PositionPhantoonFlameAroundBody(flame, state.Body, flameState.Angle, flameState.Radius);
        }

        private void RunPhantoonEnragedFlame(EnemyProjectile flame)
        {
            PhantoonOrbitingFlameState flameState = Orbits.Of(flame);
            // Rage flames spiral outward by 4 per update with a per-flame turn rate: from radius 0
            // they reach 64 after 16 updates. Spiral flames grow by 2 with a shared turn. Both
            // kinds are deleted once they pass the far edges.
            flameState.Radius += 4;
            flameState.Angle += flameState.TurnPerUpdate;
            PositionPhantoonFlameAroundBody(flame, flameState.Phantoon.Body, flameState.Angle, flameState.Radius);
            DeletePhantoonFlameOutsideRoom(this, flame);
        }

        private void RunPhantoonRainFlame(EnemyProjectile flame, RoomLevelData level)
        {
            PhantoonRainFlameState rainState = Rains.Of(flame);
            // A rain flame first hangs until HangWait stops running. The falling sound is queued
            // once when it lets go, and setting Falls keeps that from repeating.
            if (!rainState.Falls)
            {
                if (rainState.HangWait.StepKeepsRunning())
                    return;
                rainState.Falls = true;
                audio.QueueEnemySound(PhantoonFlameMotionDefinitions.RainFallSound, PhantoonFlameMotionDefinitions.RainSoundPriority);
            }
            // Falls under the same gravity as casual flames. On a vertical hit it starts the
            // impact animation, moves 8 down, stops, and queues the same sound again.
            flame.Velocity = flame.Velocity.WithY(
                flame.Velocity.Y + PhantoonFlameMotionDefinitions.FlameGravity);
            if (!EnemyProjectileEngine.MoveProjectileAxis(flame, level, Axis.Vertical))
                return;
            flame.StartAnimation(new PhantoonFlameAnimation(this, PhantoonFlameSegment.RainImpact));
            flame.Position = flame.Position.WithWholeY(
                flame.Position.Y.Whole + 8);
            flame.HoldStill();
            audio.QueueEnemySound(PhantoonFlameMotionDefinitions.RainFallSound, PhantoonFlameMotionDefinitions.RainSoundPriority);
        }

        private void RunPhantoonSpiralFlame(EnemyProjectile flame)
        {
            PhantoonOrbitingFlameState flameState = Orbits.Of(flame);
            flameState.Radius += 2;
            flameState.Angle += PhantoonFlameMotionDefinitions.SpiralTurnPerUpdate;
            PositionPhantoonFlameAroundBody(flame, flameState.Phantoon.Body, flameState.Angle, flameState.Radius);
            DeletePhantoonFlameOutsideRoom(this, flame);
        }

        private void RequestPhantoonFlameDrop(EnemyProjectile flame, SamusState samus)
        {
            // The drop is drawn from ShotFlameDropChances at the flame's position, with Samus
            // passed along to the drop call.
            deathsAndDrops.SpawnEnemyDropFromChanceTable(
                flame.Position.Whole,
                PhantoonFlameSpawnDefinitions.ShotFlameDropChances,
                samus);
        }
    }
}
