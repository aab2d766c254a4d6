/*
 * Runs Norfair Ridley's boss fight: one method sets up the enemy when the room loads, and
 * per-phase tick methods move the body toward computed targets, set `state.Phase` and arm timers
 * that the next phase steps down. All fight data lives in the shared `NorfairRidleyState`, so the
 * caller picks which tick method to run from `state.Phase`. The pogo cycle runs
 * `BeginNorfairRidleyPogoAttack`, then move-to-side and move-to-height, then alternating fall and
 * rise until `SelectAttack`. A claw overlap during a lunge or a pogo fall leads into the grab and
 * carry, where `UpdateGrabbedSamus` pins Samus to the claw. An armed power bomb sends a free
 * Ridley to `GrabApproach`, and a missed lunge there turns into a dodge away from the bomb.
 */
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Ridley;

using SuperMetroid.Core.Audio;

internal sealed partial class NorfairRidleyCombat : IStateGraphNode
{
    /// <summary>
    /// Supplies the room's random source and the boss progression that `InitializeNorfairRidley`
    /// checks.
    /// </summary>
    private readonly EnemyRoomBinding _room;
    private readonly RoomEarthquake _earthquake;
    private readonly EnemyAudioQueue _audio;
    private readonly RidleyEncounter _ridleyEncounter;
    private readonly RidleyTail _ridleyTail;
    private readonly RidleyProjectiles _ridleyProjectiles;
    private readonly EnemyRoomFx _roomFx;
    private readonly EnemyPresentation _presentation;

    internal NorfairRidleyCombat(NorfairRidleyCombatDependencies dependencies)
    {
        _room = dependencies.Room;
        _earthquake = dependencies.Earthquake;
        _audio = dependencies.Audio;
        _ridleyEncounter = dependencies.RidleyEncounter;
        _ridleyTail = dependencies.RidleyTail;
        _ridleyProjectiles = dependencies.RidleyProjectiles;
        _roomFx = dependencies.RoomFx;
        _presentation = dependencies.Presentation;
    }

    /// <summary>
    /// Builds the starting state and prepares the enemy slot; the returned state starts in
    /// `Running` motion on both branches.
    /// </summary>
    internal NorfairRidleyState InitializeNorfairRidley(RoomEnemyPlace place)
    {
        var state = new NorfairRidleyState { Motion = RidleyMotion.Running };
        // Once the area boss is beaten, the slot is hidden, deleted and made to ignore Samus, and
        // the encounter is not started.
        if (_room.Services.Bosses.IsDefeated(DefeatedBosses.AreaBoss))
        {
            place.Contact = place.Contact.With(EnemyContact.IgnoresSamus);
            place.Presence = place.Presence.With(EnemyPresence.Hidden | EnemyPresence.Deleted);
            return state;
        }

        // Ridley still ignores Samus on arrival, so he deals no contact damage until a later phase
        // changes the contact flags.
        place.CollidesByFrameHitboxes = true;
        place.Contact = place.Contact.With(EnemyContact.BlocksPlasmaBeam);
        place.Contact = place.Contact.With(EnemyContact.IgnoresSamus);
        place.Position = place.Position.WithWhole(NorfairRidleyArenaDefinitions.Spawn);
        place.Stacking = EnemyStacking.BehindSamus;
        _ridleyEncounter.BeginLowerNorfair();
        RidleyFlight.StartAnimation(state.Flight, place, RidleyAnimations.Standing);
        state.Colours.ShowNorfairArrival();
        _presentation.BossShadings.Show(BossShadingLayer.Ridley, state.Colours);
        return state;
    }

    internal static void LiftOff(NorfairRidleyState state)
    {
        // Only sets the phase; the arena entry itself is carried out by whichever tick handles
        // `EnterArena`.
        Ensure.NotNull(state, nameof(state)).Phase = NorfairRidleyPhase.EnterArena;
    }

    /// <summary>
    /// Returns true on the tick the reveal fade comes to rest, after publishing the rising-liquid
    /// motion to the room effects; it returns false while the fade is still stepping.
    /// </summary>
    internal bool TickNorfairRidleyArenaReveal(NorfairRidleyState state)
    {
        // A palette is applied only on ticks where the fade reaches a new frame.
        if (state.ArenaReveal.StepToNewFrame() is { } palette) state.Colours.ShowArenaReveal(palette);
        if (!state.ArenaReveal.IsResting) return false;
        RidleyLiquidMotion.Publish(_roomFx,
            440,
            RidleyLiquidDefinitions.RiseVelocity,
            32);
        return true;
    }

    /// <summary>
    /// Hovers toward a facing-dependent point at Y 256 and moves to `SelectAttack` when the phase
    /// timer runs out or the body comes within `FlightTargetReach` of that point, whichever happens
    /// first.
    /// </summary>
    internal static void TickNorfairRidleyHover(RoomEnemyPlace place, NorfairRidleyState state)
    {
        if (state.PhaseTimer.StepRunsOut()) { state.Phase = NorfairRidleyPhase.SelectAttack; return; }
        var targetX = RidleyMovementTargets.Hover.For(state.Flight.FacingDirection);
        var target = new Position16<RoomPixels>(targetX, 256);
        // The divisor comes from the current health band, so hover speed changes as Ridley's
        // health band changes.
        NorfairRidleyMovement.MoveNorfairRidleyToward(place, state.Flight, target, ReadRidleyHealthMovementDivisor(state), default);
        if (RidleyFlight.IsWithinRectangle(place, target, NorfairRidleyArenaDefinitions.FlightTargetReach))
            state.Phase = NorfairRidleyPhase.SelectAttack;
    }

    /// <summary>
    /// Flies to the swoop start point at Y 128 with a fixed divisor of 15; on arrival it arms a
    /// 33-update aim-down phase and resets the swoop heading, so the steering starts from a zero
    /// angle.
    /// </summary>
    internal static void TickNorfairRidleySwoopMoveToStart(RoomEnemyPlace place, NorfairRidleyState state)
    {
        var targetX = RidleyMovementTargets.SwoopStart.For(state.Flight.FacingDirection);
        var target = new Position16<RoomPixels>(targetX, 128);
        NorfairRidleyMovement.MoveNorfairRidleyToward(place, state.Flight, target, 15, default);
        if (!RidleyFlight.IsWithinRectangle(place, target, NorfairRidleyArenaDefinitions.FlightTargetReach)) return;
        state.Phase = NorfairRidleyPhase.SwoopAimDown;
        state.SwoopPhaseTimer.LastFor(33);
        state.Flight.SwoopHeading = RotationAngle.Zero;
    }

    /// <summary>
    /// Shared step for the timed swoop phases: the velocity is steered toward the target angle and
    /// speed on every tick, and only when the swoop timer stops running does it switch to
    /// `nextPhase` with `nextUpdates` ticks. It returns true on that switching tick only.
    /// </summary>
    internal static bool TickNorfairRidleySwoopPhase(NorfairRidleyState state, TurnStep turn, RotationAngle targetAngle, SignedEightEight targetSpeed, NorfairRidleyPhase nextPhase, int nextUpdates)
    {
        RidleyFlight.UpdateSwoopVelocity(state.Flight, turn, targetAngle, targetSpeed);
        if (state.SwoopPhaseTimer.StepKeepsRunning()) return false;
        state.Phase = nextPhase;
        state.SwoopPhaseTimer.LastFor(nextUpdates);
        return true;
    }

    /// <summary>
    /// Chases the chosen wall at Samus's height, capped at 352 so the target never goes below that
    /// row. The sweep is abandoned for a pogo attack as soon as Samus is not spin jumping.
    /// </summary>
    internal void TickNorfairRidleyWallSweep(RoomEnemyPlace place, NorfairRidleyState state, SamusState samus, RidleyWallSweepTarget wall)
    {
        var facing = state.Flight.FacingDirection;
        var targetX = (wall == RidleyWallSweepTarget.Behind ? RidleyMovementTargets.WallBehind : RidleyMovementTargets.WallAhead).For(facing);
        var target = new Position16<RoomPixels>(targetX, Math.Min((int)samus.Position.Y.Whole, 352));
        NorfairRidleyMovement.MoveNorfairRidleyToward(place, state.Flight, target, ReadRidleyHealthMovementDivisor(state), default);
        // The tail whip is granted on every sweep tick, including the tick that leaves for the
        // pogo attack.
        state.Tail.Whip.Give();
        if (SamusPoseMetadata.ReadMovementType(samus) != SamusMovementType.SpinJumping)
        {
            BeginNorfairRidleyPogoAttack(state);
            return;
        }
        // A random fireball burst can start on any tick, but not while Ridley is roaring or
        // turning.
        if (RidleyRandomDefinitions.WallSweepFireballs.IsTakenBy(_room.Random.Read()) && !state.Flight.Roaring && state.Flight.FacingDirection != RidleyFacing.Turning)
            RidleyFlight.StartAnimation(state.Flight, place, RidleyAnimations.Fireballing);
        if (!state.PhaseTimer.StepRunsOut()) return;
        // When the timer expires, the flower-roar phase matching the wall side lasts 129 ticks.
        state.Phase = wall == RidleyWallSweepTarget.Behind ? NorfairRidleyPhase.WallBehindFlowerRoar : NorfairRidleyPhase.WallAheadFlowerRoar;
        state.PhaseTimer.LastFor(129);
        SelectNorfairRidleyFacingAnimation(place, state);
    }

    /// <summary>
    /// Resets tail speed, spacing and action to the standard values before the pogo approach, so
    /// that no earlier tail mode carries over.
    /// </summary>
    internal static void BeginNorfairRidleyPogoAttack(NorfairRidleyState state)
    {
        state.Tail.ExtensionSpeed = RidleyTailDefinitions.StandardExtensionSpeed;
        state.Tail.IdealLinkSpacing = RidleyTailDefinitions.StandardLinkSpacing;
        state.Tail.Action = RidleyTailAction.Neutral;
        state.Phase = NorfairRidleyPhase.PogoMoveToSide;
    }

    /// <summary>
    /// Flies toward the pogo side point at Y 288 until the body's Y is below 288. It then switches
    /// to the height phase with a 33-tick timer and runs that phase in the same tick, so no frame
    /// passes without movement.
    /// </summary>
    internal void TickNorfairRidleyPogoMoveToSide(RoomEnemyPlace place, NorfairRidleyState state, SamusState samus)
    {
        if (place.Position.Y.Whole < 288)
        {
            SelectNorfairRidleyFacingAnimation(place, state);
            state.Phase = NorfairRidleyPhase.PogoMoveToHeight;
            state.PhaseTimer.LastFor(33);
            TickNorfairRidleyPogoMoveToHeight(place, state, samus);
            return;
        }
        var targetX = RidleyMovementTargets.PogoSide.For(state.Flight.FacingDirection);
        var target = new Position16<RoomPixels>(targetX, 288);
        NorfairRidleyMovement.MoveNorfairRidleyToward(place, state.Flight, target, 16, default);
    }

    /// <summary>
    /// Holds Y 288 at the current X until the 33-tick timer runs out, then sets up the tail and
    /// launches the first pogo.
    /// </summary>
    internal void TickNorfairRidleyPogoMoveToHeight(RoomEnemyPlace place, NorfairRidleyState state, SamusState samus)
    {
        var target = place.Position.Whole.WithY(288);
        NorfairRidleyMovement.MoveNorfairRidleyToward(place, state.Flight, target, 16, default);
        if (!state.PhaseTimer.StepRunsOut()) return;
        state.Tail.Action = RidleyPogoTailAction.Setup;
        _ridleyTail.TickRidleyPogoTail(place, state, samus, RidleyPogoTailAction.Setup);
        // Bounce direction follows the sign of the X velocity (negative means Left); it must be
        // set before `InitializeNorfairRidleyPogoVelocity`, which points the launch speed that
        // way.
        state.PogoBounce = state.Flight.Velocity.X.IsNegative ? HorizontalDirection.Left : HorizontalDirection.Right;
        InitializeNorfairRidleyPogoVelocity(state);
        state.Phase = NorfairRidleyPhase.PogoFall;
        // The pogo lasts a random base from `PogoTimer` plus 129 ticks, and
        // `TickNorfairRidleyPogoRise` checks this timer.
        state.PhaseTimer.LastFor(RidleyRandomDefinitions.PogoTimer.Of(_room.Random.Read()) + 129);
    }

    /// <summary>
    /// One falling tick. Samus can be caught by the claw on the way down; otherwise gravity is
    /// applied, and contact between the tail and terrain triggers a bounce.
    /// </summary>
    internal void TickNorfairRidleyPogoFall(RoomEnemyPlace place, NorfairRidleyState state, SamusState samus, RoomLevelData level)
    {
        if (SamusMovementUsesRidleyGrab(samus) && RidleyClawOverlapsSamus(place, state, samus, NorfairRidleyArenaDefinitions.PogoClawReach))
        {
            // The catch turns the fall into a climb: the new Y speed is the larger of the current
            // speed's magnitude and `GrabLiftMinimumSpeed`, made negative.
            state.Flight.Velocity = state.Flight.Velocity.WithY(-SignedEightEight.Max(NorfairRidleyMotionDefinitions.GrabLiftMinimumSpeed, state.Flight.Velocity.Y.Magnitude()));
            state.Tail.Action = RidleyTailAction.Neutral;
            state.Tail.SwingStep = RidleyTailDefinitions.SlowNeutralSwing;
            BeginNorfairRidleyGrab(place, state, samus);
            return;
        }
        // The fall speed grows by the band's downward acceleration each tick and is clamped at
        // `PogoMaximumFallSpeed`.
        state.Flight.Velocity = state.Flight.Velocity.WithY(SignedEightEight.Min(state.Flight.Velocity.Y + state.PogoDownwardAcceleration, NorfairRidleyMotionDefinitions.PogoMaximumFallSpeed));
        if (!RidleyTail.RidleyTailTouchesTerrain(state.Tail, level)) return;
        var tip = state.Tail.Tip;
        _ridleyProjectiles.SpawnRidleyDust(tip.Position + NorfairRidleyArenaDefinitions.PogoDustBelowTip, DustExplosionAnimation.SmallDustCloud);
        _audio.QueueEnemySound((SoundEffectId)EnemySound.BigExplosion, SoundRequestPriority.Normal);
        _earthquake.Start(NorfairRidleyArenaDefinitions.PogoBounceQuake, 4);
        // The direction is chosen before the velocity is drawn, because the new X speed is aimed
        // along `PogoBounce`.
        SetRidleyPogoHorizontalDirection(place, state, samus);
        InitializeNorfairRidleyPogoVelocity(state);
        // Every link snaps back to its rest distance and then targets the bounce distance, which
        // gives the tail its pogo compression.
        foreach (var link in state.Tail.Links)
        {
            link.Distance = link.RestDistance;
            link.TargetDistance = RidleyTailDefinitions.BounceDistance;
        }
        state.Tail.Action = RidleyTailAction.Pogo;
        // Every second bounce resets the counter and starts a fireball burst, unless Ridley is
        // turning at that moment.
        state.PogoBounceCount++;
        if (state.PogoBounceCount >= 2)
        {
            state.PogoBounceCount = 0;
            if (state.Flight.FacingDirection != RidleyFacing.Turning) RidleyFlight.StartAnimation(state.Flight, place, RidleyAnimations.Fireballing);
        }
        state.Phase = NorfairRidleyPhase.PogoRise;
    }

    /// <summary>
    /// Ends the pogo attack when Samus's Y is above 352 or the pogo timer expires. Otherwise it
    /// adds the upward acceleration to the Y velocity until that velocity is no longer negative,
    /// then zeroes it and falls again.
    /// </summary>
    internal static void TickNorfairRidleyPogoRise(NorfairRidleyState state, SamusState samus)
    {
        if (samus.Position.Y.Whole < 352 || state.PhaseTimer.StepRunsOut())
        {
            state.Tail.Action = RidleyTailAction.Neutral;
            state.Tail.SwingStep = RidleyTailDefinitions.SlowNeutralSwing;
            state.Phase = NorfairRidleyPhase.SelectAttack;
            return;
        }
        var acceleratedVelocity = state.Flight.Velocity.Y + state.PogoUpwardAcceleration;
        if (!acceleratedVelocity.IsNegative) { state.Flight.Velocity = state.Flight.Velocity.WithY(SignedEightEight.Zero); state.Phase = NorfairRidleyPhase.PogoFall; return; }
        state.Flight.Velocity = state.Flight.Velocity.WithY(acceleratedVelocity);
    }

    /// <summary>
    /// Draws one launch entry from the current health band's table. The entry's X speed is pointed
    /// toward `PogoBounce` and its Y speed is used as stored; its two accelerations are kept for
    /// the rise and fall ticks.
    /// </summary>
    internal void InitializeNorfairRidleyPogoVelocity(NorfairRidleyState state)
    {
        var selectedPogo = state.HealthBand.PogoLaunch.Choose(_room.Random.Read());
        state.PogoUpwardAcceleration = selectedPogo.UpwardAcceleration;
        state.PogoDownwardAcceleration = selectedPogo.DownwardAcceleration;
        state.Flight.Velocity = new PixelVelocity<RoomPixels>(TowardDirection.Toward(selectedPogo.Velocity.X, state.PogoBounce), selectedPogo.Velocity.Y);
    }

    /// <summary>
    /// Lunges at Samus. Any miss condition hands off to `HandleNorfairRidleyMissedLunge`: Samus's
    /// pose no longer allows a grab, Ridley hit the room boundary, Samus is 32 px or more behind
    /// the facing direction, or the standing claw already reaches Samus's Y or lower.
    /// </summary>
    internal static void TickNorfairRidleyGrabApproach(RoomEnemyPlace place, NorfairRidleyState state, SamusState samus, SamusPowerBombExplosionState powerBomb)
    {
        if (!SamusMovementUsesRidleyGrab(samus)) { HandleNorfairRidleyMissedLunge(place, state, powerBomb); return; }
        var deltaX = place.Position.X.Whole - samus.Position.X.Whole;
        // `deltaX` is Ridley minus Samus, so a right-facing Ridley with `deltaX >= 0` is level
        // with or past Samus.
        var aimed = (state.Flight.FacingDirection == RidleyFacing.Right) ? deltaX >= 0 : deltaX < 0;
        if (state.Flight.HitRoomBoundary || (aimed && Math.Abs(deltaX) >= 32) || (place.Position.Y.Whole + RidleyClawOffsets.Below.For(RidleyClawHeight.Standing)) >= samus.Position.Y.Whole)
        { HandleNorfairRidleyMissedLunge(place, state, powerBomb); return; }
        // The aim point is mirrored in X when Ridley faces left, so the approach keeps the same
        // side relative to Samus.
        var aimOffset = (state.Flight.FacingDirection == RidleyFacing.Right) ? NorfairRidleyArenaDefinitions.LungeAimBesideSamus : NorfairRidleyArenaDefinitions.LungeAimBesideSamus.MirroredX();
        NorfairRidleyMovement.MoveNorfairRidleyToward(place, state.Flight, samus.Position.Whole + aimOffset, state.HealthBand.GrabDivisor, default);
        if (RidleyClawOverlapsSamus(place, state, samus, NorfairRidleyArenaDefinitions.LungeClawReach))
        {
            // Reversing the vertical speed on contact makes Ridley carry Samus away in the
            // opposite vertical direction.
            state.Flight.Velocity = state.Flight.Velocity.WithY(state.Flight.Velocity.Y.Negated());
            BeginNorfairRidleyGrab(place, state, samus);
        }
    }

    /// <summary>
    /// Keeps the current gap between Samus and the claw as `GrabOffset` so that Samus does not jump
    /// on the catching frame, locks Samus in place and stops contact damage. If health is already
    /// zero, Ridley heads for the death spot instead of carrying.
    /// </summary>
    private static void BeginNorfairRidleyGrab(RoomEnemyPlace place, NorfairRidleyState state, SamusState samus)
    {
        state.GrabOffset = samus.Position.Whole - NorfairRidleyClaw(place, state);
        state.GrabState = RidleyGrabState.CarryingSamus;
        samus.Control.LockStationary();
        place.Contact = place.Contact.With(EnemyContact.IgnoresSamus);
        if (place.Health == 0) { StartNorfairRidleyDeathSequence(place, state); TickNorfairRidleyMoveToDeathSpot(place, state); return; }
        BeginNorfairRidleyCarry(place, state);
    }

    internal static void BeginNorfairRidleyCarry(RoomEnemyPlace place, NorfairRidleyState state)
    {
        // Carry anchor height: Ridley climbs 64 px from Y 320 or lower, otherwise it goes to Y
        // 256. For example, Y 352 gives 288 and Y 300 gives 256.
        state.Target = new Position16<RoomPixels>(RidleyMovementTargets.CarryAnchor.For(state.Flight.FacingDirection), place.Position.Y.Whole >= 320 ? place.Position.Y.Whole - 64 : 256);
        state.Phase = NorfairRidleyPhase.CarryMoveToAnchor;
        state.PhaseTimer.LastFor(33);
        NorfairRidleyMovement.MoveNorfairRidleyToward(place, state.Flight, state.Target, 16, default);
        // The timer is stepped once here, so this first movement tick counts toward the 33.
        state.PhaseTimer.StepRunsOut();
    }

    /// <summary>
    /// Called while Samus is held: the offset shrinks toward zero before Samus is placed, so Samus
    /// slides into the claw over a few ticks.
    /// </summary>
    internal static void UpdateNorfairRidleyGrabbedSamus(RoomEnemyPlace place, NorfairRidleyState state, SamusState samus)
    {
        state.GrabOffset = new Offset16<RoomPixels>(DecayRidleyGrabOffset(state.GrabOffset.X), DecayRidleyGrabOffset(state.GrabOffset.Y));
        samus.Position = samus.Position.WithWhole(NorfairRidleyClaw(place, state) + state.GrabOffset);
    }

    /// <summary>
    /// Moves the offset 4 px toward zero without crossing it; for example 10, 6, 2, 0 and -3 to 0.
    /// </summary>
    private static int DecayRidleyGrabOffset(int offset)
    {
        if (offset > 0) return Math.Max(0, offset - 4);
        if (offset < 0) return Math.Min(0, offset + 4);
        return 0;
    }

    /// <summary>
    /// Box overlap test: each axis needs the centre distance to be strictly less than Samus's
    /// radius plus `radius`, so touching edges do not count.
    /// </summary>
    internal static bool RidleyClawOverlapsSamus(RoomEnemyPlace place, NorfairRidleyState state, SamusState samus, Extent16<RoomPixels> radius)
    {
        var distance = samus.Position.Whole - NorfairRidleyClaw(place, state);
        return Math.Abs(distance.X) < samus.Kinematics.Radius.X + radius.X && Math.Abs(distance.Y) < samus.Kinematics.Radius.Y + radius.Y;
    }

    /// <summary>
    /// The X offset of the claw depends on facing, and the Y offset depends on the current claw
    /// height.
    /// </summary>
    private static Position16<RoomPixels> NorfairRidleyClaw(RoomEnemyPlace place, NorfairRidleyState state)
    {
        return place.Position.Whole + new Offset16<RoomPixels>(RidleyClawOffsets.Across.For(state.Flight.FacingDirection), RidleyClawOffsets.Below.For(state.Flight.ClawHeight));
    }

    /// <summary>
    /// Ridley faces left at X 128 and above, and right below X 128. A turn starts only when the
    /// current facing disagrees; for example, facing left at X 100 queues the turn to the right. A
    /// turn already in progress is left alone.
    /// </summary>
    internal static void SelectNorfairRidleyFacingAnimation(RoomEnemyPlace place, NorfairRidleyState state)
    {
        if (state.Flight.FacingDirection == RidleyFacing.Turning) return;
        var shouldTurnForSamusPosition = place.Position.X.Whole >= 128;
        if (state.Flight.FacingDirection == RidleyFacing.Left ? shouldTurnForSamusPosition : !shouldTurnForSamusPosition) return;
        RidleyFlight.StartAnimationAfter(state.Flight, place, state.Flight.FacingDirection == RidleyFacing.Left ? RidleyBodySegment.TurningRight : RidleyBodySegment.TurningLeft, 2);
    }

    internal static int ReadRidleyHealthMovementDivisor(NorfairRidleyState state) => state.HealthBand.HoverDivisor;

    internal static bool SamusMovementUsesRidleyGrab(SamusState samus)
    {
        return RidleyGrabs.CanGrab(SamusPoseMetadata.ReadMovementType(samus));
    }

    /// <summary>
    /// Runs before the phase ticks. When a power bomb is armed and Ridley is free and fighting, the
    /// tail calms and the phase is forced to `GrabApproach`, which sends him into the dodge once
    /// the lunge misses.
    /// </summary>
    internal static void PrepareNorfairRidleyCombatFrame(NorfairRidleyState state, SamusBombProjectileSystem samusBombs)
    {
        if (state.FightMode is RidleyFightMode.NotFighting or RidleyFightMode.PowerBombDodge or RidleyFightMode.Dying) return;
        if (!samusBombs.PowerBombExplosion.IsArmed || state.GrabState != RidleyGrabState.Free) return;
        state.Tail.Action = RidleyTailAction.Neutral;
        state.Tail.SwingStep = RidleyTailDefinitions.SlowNeutralSwing;
        state.Phase = NorfairRidleyPhase.GrabApproach;
    }

    /// <summary>
    /// Guarded so that it has an effect only at zero health and only once; repeated calls leave the
    /// phase alone.
    /// </summary>
    private static void StartNorfairRidleyDeathSequence(RoomEnemyPlace body, NorfairRidleyState state)
    {
        if (body.Health != 0 || state.FightMode == RidleyFightMode.Dying) return;
        state.FightMode = RidleyFightMode.Dying;
        body.Contact = body.Contact.With(EnemyContact.IgnoresSamus);
        state.Phase = NorfairRidleyPhase.MoveToDeathSpot;
    }

    /// <summary>
    /// Uses `DeathReversalBoost` so that Ridley can turn back quickly toward the death spot, and
    /// starts the roar once the body is inside `DeathSpotReach`.
    /// </summary>
    internal static void TickNorfairRidleyMoveToDeathSpot(RoomEnemyPlace body, NorfairRidleyState state)
    {
        NorfairRidleyMovement.MoveNorfairRidleyToward(body, state.Flight, NorfairRidleyArenaDefinitions.DeathSpot, 16, RidleyInertiaDefinitions.DeathReversalBoost);
        if (RidleyFlight.IsWithinRectangle(body, NorfairRidleyArenaDefinitions.DeathSpot, NorfairRidleyArenaDefinitions.DeathSpotReach))
            BeginNorfairRidleyDeathRoar(body, state);
    }

    internal static void BeginNorfairRidleyDeathRoar(RoomEnemyPlace body, NorfairRidleyState state)
    {
        RidleyFlight.StartAnimation(state.Flight, body, RidleyAnimations.DeathRoar);
        state.Phase = NorfairRidleyPhase.DeathRoar;
        state.PhaseTimer.LastFor(33);
    }

    /// <summary>
    /// After ten or more recorded zero-health lunges, the death roar starts directly;
    /// `StartNorfairRidleyDeathSequence` changes state only at zero health, but the roar begins
    /// either way.
    /// </summary>
    private static void HandleNorfairRidleyMissedLunge(RoomEnemyPlace place, NorfairRidleyState state, SamusPowerBombExplosionState powerBomb)
    {
        if (state.ZeroHealthLungeCount >= 10)
        {
            StartNorfairRidleyDeathSequence(place, state);
            BeginNorfairRidleyDeathRoar(place, state);
            return;
        }
        // An armed bomb switches to the dodge and moves for that tick at once.
        if (powerBomb.IsArmed) { state.Phase = NorfairRidleyPhase.PowerBombDodge; TickNorfairRidleyPowerBombDodge(place, state, powerBomb); return; }
        // Without an armed bomb, Ridley returns to hover setup and gets the tail whip.
        state.Phase = NorfairRidleyPhase.HoverSetup;
        state.Tail.Whip.Give();
    }

    /// <summary>
    /// While the bomb stays armed, Ridley flies to the quadrant opposite the bomb; for example, a
    /// bomb at (200, 300) gives the target (80, 192). Once the bomb is no longer armed, a free
    /// Ridley resumes at `SelectAttack`, and one still holding Samus goes to `CarryFlameWarning`.
    /// </summary>
    internal static void TickNorfairRidleyPowerBombDodge(RoomEnemyPlace place, NorfairRidleyState state, SamusPowerBombExplosionState bomb)
    {
        if (!bomb.IsArmed) { state.FightMode = RidleyFightMode.Fighting; state.Phase = state.GrabState == RidleyGrabState.Free ? NorfairRidleyPhase.SelectAttack : NorfairRidleyPhase.CarryFlameWarning; return; }
        state.FightMode = RidleyFightMode.PowerBombDodge;
        var x = bomb.Position.X >= 128 ? 80 : 192;
        var y = bomb.Position.Y >= 256 ? 192 : 384;
        NorfairRidleyMovement.MoveNorfairRidleyToward(place, state.Flight, new Position16<RoomPixels>(x, y), ReadRidleyHealthMovementDivisor(state), default);
    }

    /// <summary>
    /// A zero X speed first resets the direction to point toward the arena's middle. Past either
    /// movement bound, the direction is reversed when it points further out, so the bounce returns
    /// into range.
    /// </summary>
    internal void SetRidleyPogoHorizontalDirection(RoomEnemyPlace place, NorfairRidleyState state, SamusState samus)
    {
        var bodyX = place.Position.X.Whole;
        if (state.Flight.Velocity.X.IsZero) state.PogoBounce = bodyX < 128 ? HorizontalDirection.Right : HorizontalDirection.Left;
        bool bounceTowardSamus;
        if (bodyX < state.Flight.MovementMinimum.X) bounceTowardSamus = state.PogoBounce == HorizontalDirection.Left;
        else if (bodyX >= state.Flight.MovementMaximum.X) bounceTowardSamus = state.PogoBounce == HorizontalDirection.Right;
        else
        {
            var towardSamus = bodyX < samus.Position.X.Whole ? HorizontalDirection.Right : HorizontalDirection.Left;
            // Inside the bounds, the two branches below make the result head away from Samus
            // exactly when this roll is taken, and toward Samus otherwise, whatever the current
            // direction.
            var headTowardSamus = RidleyRandomDefinitions.PogoBounceHeadsAwayFromSamus.IsTakenBy(_room.Random.Read());
            bounceTowardSamus = state.PogoBounce == towardSamus ? headTowardSamus : !headTowardSamus;
        }
        if (bounceTowardSamus) state.PogoBounce = HorizontalDirectionTurns.Reversed(state.PogoBounce);
    }
}
