/*
 * Runs one Ridley enemy through its arena reveal, its attack phases and its death sequence.
 * RunRidleyMainAi is the ordinary per-update entry: it prepares the frame, runs the current phase,
 * then moves the body, wings and tail. RunRidleyHurt is the alternative entry while hurt, and runs
 * the phase only on cadence-due updates. Phase logic goes through RunNorfairRidleyPhase, which
 * uses the reveal until the state reports lift-off and afterwards a lazily built table keyed by
 * NorfairRidleyPhase. All per-fight data lives in the NorfairRidleyState passed to every call;
 * this object keeps only its collaborators and the cached table.
 */
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Ridley;

internal sealed partial class NorfairRidleyBehavior : IEnemySpecies, IRidleyRevealEncounter<NorfairRidleyState>
{
    /// <summary>
    /// Room binding shared with Combat and Death; its Random source feeds both the wall-sweep
    /// duration roll and the attack choice.
    /// </summary>
    private readonly EnemyRoomBinding _room;
    /// <summary>
    /// Stays null until the first phase lookup; the property at 119 then builds the table once with
    /// ??= and reuses it for this instance.
    /// </summary>
    private IdentityTable<NorfairRidleyPhase, Action<RoomEnemyPlace, NorfairRidleyState, SamusState, GameplayAction, RoomLevelData, SamusPowerBombExplosionState>>
        _fightPhaseTable;

    /// <summary>
    /// Supplied by the dependencies; its Tail is also passed to Combat, so the constructor must
    /// assign Body before it builds Combat.
    /// </summary>
    internal RidleyBody Body { get; }
    internal NorfairRidleyCombat Combat { get; }
    private NorfairRidleyDeath Death { get; }

    /// <summary>
    /// Builds Combat and Death from the dependency bundle; Combat gets the tail from Body, and
    /// Death gets the lifecycle, room, drop, projectile, effect and audio services.
    /// </summary>
    internal NorfairRidleyBehavior(NorfairRidleyBehaviorDependencies dependencies)
    {
        Body = dependencies.RidleyBody;
        _room = dependencies.Room;
        Combat = new(new NorfairRidleyCombatDependencies
        {
            Room = _room,
            Earthquake = dependencies.Earthquake,
            Audio = dependencies.Audio,
            RidleyEncounter = dependencies.RidleyEncounter,
            RidleyTail = Body.Tail,
            RidleyProjectiles = dependencies.RidleyProjectiles,
            RoomFx = dependencies.RoomFx,
            Presentation = dependencies.Presentation,
        });
        Death = new(
            dependencies.Lifecycle,
            _room,
            dependencies.DeathsAndDrops,
            dependencies.RidleyProjectiles,
            dependencies.RoomFx,
            dependencies.Audio);
    }

    /// <summary>
    /// A fixed delay of 171 updates, reported through the member this class exposes for the
    /// encounter.
    /// </summary>
    public int InitialDelayUpdates => 171;

    /// <summary>
    /// Once revealed, the enemy is drawn behind Samus.
    /// </summary>
    public EnemyStacking RevealedStacking => EnemyStacking.BehindSamus;

    /// <summary>
    /// Checks the state with Ensure.NotNull, then starts the arena reveal on that state.
    /// </summary>
    public void BeginRoarHold(NorfairRidleyState ridley)
    {
        Ensure.NotNull(ridley, nameof(ridley)).BeginArenaReveal();
    }

    /// <summary>
    /// The result comes entirely from Combat's arena reveal tick on the state; place is not used.
    /// </summary>
    public bool TakesOff(RoomEnemyPlace place, NorfairRidleyState ridley)
    {
        return Combat.TickNorfairRidleyArenaReveal(ridley);
    }

    /// <summary>
    /// Ordinary update order: carry lag recovery, intangibility, combat frame preparation and the
    /// phase all run before movement, so velocity and targets set by a phase take effect in the
    /// same update.
    /// </summary>
    internal void RunRidleyMainAi(
        RoomEnemyPlace place,
        NorfairRidleyState state,
        IEnemyAiFrame frame)
    {
        SamusState samus = frame.Samus;
        SamusProjectileSystem samusProjectiles = frame.SamusProjectiles;
        SamusBombProjectileSystem samusBombs = frame.SamusBombs;
        // Counterpart of BuildOnHurtUpdate in RunRidleyHurt; ordinary updates let the carry lag
        // recover.
        state.HurtCarryLag.RecoverOnOrdinaryUpdate();
        // Intangibility is refreshed against the camera before the phase runs, so phase logic sees
        // this update's value.
        RidleyInteractions.UpdateNorfairRidleyIntangibility(
            place,
            state,
            frame.Camera);
        // Combat frame data is prepared from Samus' bombs before any phase handler reads it.
        NorfairRidleyCombat.PrepareNorfairRidleyCombatFrame(state, samusBombs);
        RunNorfairRidleyPhase(
            place,
            state,
            samus,
            frame.ControllerInput,
            frame.Level,
            samusBombs.PowerBombExplosion);
        // With movement animation off, hurt flash, flight, wings, tail and grab handling are all
        // skipped, but the health band below still updates.
        if (state.MovementAnimationEnabled)
        {
            RidleyBodyContact.UpdateHurtFlash(place, state, place.FrameCounter);
            // Integrates the velocity the phase just set; no wall impact is passed on this path.
            Body.Flight.IntegrateMovement(place, state.Flight, RidleyWallImpact.None);
            RidleyFlight.TickWingAnimation(state.Flight);
            Body.Tail.TickRidleyTail(place, state, samus, samusProjectiles);
            // Tail hits are resolved after the tail tick, so they are tested against this update's
            // tail links.
            Body.Tail.ResolveRidleyTailProjectileHits(
                place,
                state.Tail,
                samusProjectiles);
            // The grabbed-Samus update runs only while some grab state is active.
            if (state.GrabState is not RidleyGrabState.None)
            {
                NorfairRidleyCombat.UpdateNorfairRidleyGrabbedSamus(
                    place,
                    state,
                    samus);
            }
        }
        // Runs last, after every step that could change health this update.
        RidleyInteractions.UpdateNorfairRidleyHealthBand(place, state);
    }

    /// <summary>
    /// Until LiftedOff is set, only the reveal runs, with this object passed as the encounter so it
    /// can call BeginRoarHold and TakesOff; the fight table is not used before then.
    /// </summary>
    internal void RunNorfairRidleyPhase(
        RoomEnemyPlace place,
        NorfairRidleyState state,
        SamusState samus,
        GameplayAction controllerInput,
        RoomLevelData level,
        SamusPowerBombExplosionState powerBomb)
    {
        if (!state.LiftedOff)
        {
            Body.Reveal.Run(place, state, this);
            return;
        }
        RunNorfairRidleyFightPhase(place, state, samus, controllerInput, level, powerBomb);
    }

    /// <summary>
    /// Every handler shares one six-argument signature, so one dispatch line serves all phases, and
    /// each handler ignores the arguments it doesn't need.
    /// </summary>
    private IdentityTable<
        NorfairRidleyPhase,
        Action<
            RoomEnemyPlace,
            NorfairRidleyState,
            SamusState,
            GameplayAction,
            RoomLevelData,
            SamusPowerBombExplosionState>>
        RunNorfairRidleyFightPhaseForNorfairRidleyPhase =>
        _fightPhaseTable ??= new IdentityTable<
            NorfairRidleyPhase,
            Action<
                RoomEnemyPlace,
                NorfairRidleyState,
                SamusState,
                GameplayAction,
                RoomLevelData,
                SamusPowerBombExplosionState>>(
            new Dictionary<
                NorfairRidleyPhase,
                Action<
                    RoomEnemyPlace,
                    NorfairRidleyState,
                    SamusState,
                    GameplayAction,
                    RoomLevelData,
                    SamusPowerBombExplosionState>>
            {
                // enemy 0xE7A9 enters the finished arena and starts its first attack from here.
                [NorfairRidleyPhase.EnterArena] = (
                    place,
                    state,
                    samus,
                    controllerInput,
                    level,
                    powerBomb) =>
                {
                    // Closes on the arena entry point with divisor 2 on each update until the body
                    // is within FlightTargetReach of it.
                    NorfairRidleyMovement.MoveNorfairRidleyToward(
                        place,
                        state.Flight,
                        NorfairRidleyArenaDefinitions.ArenaEntry,
                        divisor: 2);
                    if (RidleyFlight.IsWithinRectangle(
                            place,
                            NorfairRidleyArenaDefinitions.ArenaEntry,
                            NorfairRidleyArenaDefinitions.FlightTargetReach))
                    {
                        // On arrival the fight starts and an attack is selected at once, so the
                        // first attack's handler also runs during this arrival update.
                        state.FightMode = RidleyFightMode.Fighting;
                        state.Phase = NorfairRidleyPhase.SelectAttack;
                        SelectNorfairRidleyAttack(
                            place,
                            state,
                            samus,
                            controllerInput,
                            level,
                            powerBomb);
                    }
                },
                // enemy 0xE7DC lets any live attack state request the canonical attack scheduler.
                [NorfairRidleyPhase.SelectAttack] = (
                    place,
                    state,
                    samus,
                    controllerInput,
                    level,
                    powerBomb) =>
                {
                    // Picks a new attack; SelectNorfairRidleyAttack runs the chosen phase's
                    // handler in the same update.
                    SelectNorfairRidleyAttack(
                        place,
                        state,
                        samus,
                        controllerInput,
                        level,
                        powerBomb);
                },
                // enemy 0xE89E scheduler branch 4, stood non-behind: mirror here, hover right.
                [NorfairRidleyPhase.HoverSetup] = (
                    place,
                    state,
                    samus,
                    controllerInput,
                    level,
                    powerBomb) =>
                {
                    // Sets a 129-update hover timer and ticks the hover once, so the setup update
                    // already counts as a hover step.
                    state.Phase = NorfairRidleyPhase.Hover;
                    state.PhaseTimer.LastFor(129);
                    NorfairRidleyCombat.TickNorfairRidleyHover(place, state);
                },
                // enemy 0xE901 repeats the short hover-position walk once per update.
                [NorfairRidleyPhase.Hover] = (
                    place,
                    state,
                    samus,
                    controllerInput,
                    level,
                    powerBomb) =>
                {
                    // Each update repeats the hover tick until Combat moves the phase on.
                    NorfairRidleyCombat.TickNorfairRidleyHover(place, state);
                },
                // enemy 0xE934 selects the facing-matched dive target, temporarily wings
                // rightward, retargets after its three-update init stall, then dives.
                [NorfairRidleyPhase.SwoopSetup] = (
                    place,
                    state,
                    samus,
                    controllerInput,
                    level,
                    powerBomb) =>
                {
                    // Resets the swoop heading to zero before the first move-to-start tick, which
                    // runs in this same update.
                    state.Phase = NorfairRidleyPhase.SwoopMoveToStart;
                    state.Flight.SwoopHeading = RotationAngle.Zero;
                    NorfairRidleyCombat.TickNorfairRidleySwoopMoveToStart(place, state);
                },
                [NorfairRidleyPhase.SwoopMoveToStart] = (
                    place,
                    state,
                    samus,
                    controllerInput,
                    level,
                    powerBomb) =>
                {
                    // Repeats the move-to-start tick until Combat advances the phase.
                    NorfairRidleyCombat.TickNorfairRidleySwoopMoveToStart(place, state);
                },
                // enemy 0xE9C5 curves to 256 degrees over H2B for L2B.
                [NorfairRidleyPhase.SwoopAimDown] = (
                    place,
                    state,
                    samus,
                    controllerInput,
                    level,
                    powerBomb) =>
                {
                    // The turn direction and target angle are mirrored by facing through SwoopTurn
                    // and SwoopTarget; the next phase is SwoopAimSideways with 21 updates.
                    NorfairRidleyCombat.TickNorfairRidleySwoopPhase(
                        state,
                        SwoopTurn(state, NorfairRidleyMotionDefinitions.SwoopDiveTurn),
                        SwoopTarget(state, NorfairRidleyMotionDefinitions.SwoopDiveHeading),
                        NorfairRidleyMotionDefinitions.SwoopDiveSpeed,
                        NorfairRidleyPhase.SwoopAimSideways,
                        nextUpdates: 21);
                },
                // enemy 0xEA1A waits three updates in the turn step, then sweeps to 192;
                // enemy 0xEA39 starts the tail while its ordinary step keeps running.
                [NorfairRidleyPhase.SwoopAimSideways] = (
                    place,
                    state,
                    samus,
                    controllerInput,
                    level,
                    powerBomb) =>
                {
                    // Targets a quarter turn, mirrored when facing left; the tail whip is given
                    // only on updates where the phase tick returns true.
                    if (NorfairRidleyCombat.TickNorfairRidleySwoopPhase(
                            state,
                            SwoopTurn(state, NorfairRidleyMotionDefinitions.SwoopSweepTurn),
                            SwoopTarget(state, RotationAngle.QuarterTurn),
                            NorfairRidleyMotionDefinitions.SwoopSweepSpeed,
                            NorfairRidleyPhase.SwoopAimUp,
                            nextUpdates: 17))
                    {
                        state.Tail.Whip.Give();
                    }
                },
                // enemy 0xEA78 restores 256 degrees at 6/45th turn over hexadecimal 11;
                // L11B waits for that same countdown before climbing to 64 degrees.
                [NorfairRidleyPhase.SwoopAimUp] = (
                    place,
                    state,
                    samus,
                    controllerInput,
                    level,
                    powerBomb) =>
                {
                    // Heads for the shared climb target at climb speed; the next phase is
                    // SwoopClimb with 33 updates.
                    NorfairRidleyCombat.TickNorfairRidleySwoopPhase(
                        state,
                        SwoopTurn(state, NorfairRidleyMotionDefinitions.SwoopTurnUpTurn),
                        SwoopTarget(state, RidleyFlightDefinitions.SwoopClimbTarget),
                        NorfairRidleyMotionDefinitions.SwoopClimbSpeed,
                        NorfairRidleyPhase.SwoopClimb,
                        nextUpdates: 33);
                },
                // enemy 0xEAB0 restores 384 degrees at 2/45th turn over hexadecimal 21;
                // L28B uses the climb target for both turn and final wing orientation.
                [NorfairRidleyPhase.SwoopClimb] = (
                    place,
                    state,
                    samus,
                    controllerInput,
                    level,
                    powerBomb) =>
                {
                    // Uses the same climb target and speed as SwoopAimUp with the climb turn rate;
                    // the next phase is SwoopRecover, again with 33 updates.
                    if (NorfairRidleyCombat.TickNorfairRidleySwoopPhase(
                            state,
                            SwoopTurn(state, NorfairRidleyMotionDefinitions.SwoopClimbTurn),
                            SwoopTarget(state, RidleyFlightDefinitions.SwoopClimbTarget),
                            NorfairRidleyMotionDefinitions.SwoopClimbSpeed,
                            NorfairRidleyPhase.SwoopRecover,
                            nextUpdates: 33))
                    {
                        // enemy 0xEB65 reruns its normal animation selector after the climb angle restores.
                        NorfairRidleyCombat.SelectNorfairRidleyFacingAnimation(place, state);
                    }
                },
                // enemy 0xEB42 speeds up by 64/225ths and turns 2/45th by hexadecimal
                // 18 while preserving the current forward target angle.
                [NorfairRidleyPhase.SwoopRecover] = (
                    place,
                    state,
                    samus,
                    controllerInput,
                    level,
                    powerBomb) =>
                {
                    // TurnStep.None keeps the heading from turning while the recovery speed is
                    // applied toward a half-turn angle.
                    RidleyFlight.UpdateSwoopVelocity(
                        state.Flight,
                        TurnStep.None,
                        RotationAngle.HalfTurn,
                        NorfairRidleyMotionDefinitions.SwoopRecoverySpeed);
                    // The next phase is chosen only after the swoop timer's step ends; until then
                    // the handler returns after the velocity update.
                    if (state.SwoopPhaseTimer.StepKeepsRunning()) { return; }

                    // enemy 0xEACC goes for the grab or returns to the attack scheduler.
                    state.Phase = NorfairRidleyCombat.SamusMovementUsesRidleyGrab(samus)
                        ? NorfairRidleyPhase.GrabApproach
                        : NorfairRidleyPhase.SelectAttack;
                },
                // enemy 0xEABA randomly selects behind/ahead wall line 9 or 53.
                [NorfairRidleyPhase.WallSweepSetup] = (
                    place,
                    state,
                    samus,
                    controllerInput,
                    level,
                    powerBomb) =>
                {
                    // Before the sweep starts, the tail gets the wall-sweep link spacing and the
                    // pogo extension speed.
                    state.Tail.IdealLinkSpacing = RidleyTailDefinitions.WallSweepLinkSpacing;
                    state.Tail.ExtensionSpeed = RidleyTailDefinitions.PogoExtensionSpeed;
                    state.Phase = NorfairRidleyPhase.SweepToWallBehind;
                    // Duration is a random WallSweepTimer value from Random.Read plus a fixed
                    // minimum, so the first leg never lasts less than
                    // WallSweepFirstLegLeastUpdates.
                    state.PhaseTimer.LastFor(
                        RidleyRandomDefinitions.WallSweepTimer.Of(_room.Random.Read()) + NorfairRidleyMotionDefinitions.WallSweepFirstLegLeastUpdates);
                    // The first sweep tick runs in the setup update itself, toward the wall
                    // behind.
                    Combat.TickNorfairRidleyWallSweep(
                        place,
                        state,
                        samus,
                        RidleyWallSweepTarget.WallBehind);
                },
                // enemy 0xEACE rolls wall line 9 or 8 and its sweep duration.
                [NorfairRidleyPhase.SweepToWallBehind] = (
                    place,
                    state,
                    samus,
                    controllerInput,
                    level,
                    powerBomb) =>
                {
                    // Combat handles this leg's end and any switch to the other wall; this handler
                    // only names the wall behind as the target.
                    Combat.TickNorfairRidleyWallSweep(
                        place,
                        state,
                        samus,
                        RidleyWallSweepTarget.WallBehind);
                },
                // enemy 0xEB2B is the same canonical sweep with the other wall target.
                [NorfairRidleyPhase.SweepToWallAhead] = (
                    place,
                    state,
                    samus,
                    controllerInput,
                    level,
                    powerBomb) =>
                {
                    // Same sweep tick as SweepToWallBehind, with the wall ahead as the target.
                    Combat.TickNorfairRidleyWallSweep(
                        place,
                        state,
                        samus,
                        RidleyWallSweepTarget.WallAhead);
                },
                // enemy 0xEC30 chooses obstructed horizontal lines 16 or 74 from Samus' X.
                [NorfairRidleyPhase.PogoMoveToSide] = (
                    place,
                    state,
                    samus,
                    controllerInput,
                    level,
                    powerBomb) =>
                {
                    // Combat picks the side from Samus' position and moves there.
                    Combat.TickNorfairRidleyPogoMoveToSide(place, state, samus);
                },
                // enemy 0xEC78 chooses a bottom line loosely above Samus' current height.
                [NorfairRidleyPhase.PogoMoveToHeight] = (
                    place,
                    state,
                    samus,
                    controllerInput,
                    level,
                    powerBomb) =>
                {
                    // Combat moves the body to a height based on Samus' current height.
                    Combat.TickNorfairRidleyPogoMoveToHeight(place, state, samus);
                },
                // enemy 0xECC3 defeats pogo while zeroing vertical velocity after lost ground.
                [NorfairRidleyPhase.PogoFall] = (
                    place,
                    state,
                    samus,
                    controllerInput,
                    level,
                    powerBomb) =>
                {
                    // The only handler that passes room level data, which Combat uses for the
                    // fall.
                    Combat.TickNorfairRidleyPogoFall(place, state, samus, level);
                },
                // enemy 0xED0F passes through L32B/R32B before the normal loose seek pass.
                [NorfairRidleyPhase.PogoRise] = (
                    place,
                    state,
                    samus,
                    controllerInput,
                    level,
                    powerBomb) =>
                {
                    // A static Combat tick that needs only the state and Samus.
                    NorfairRidleyCombat.TickNorfairRidleyPogoRise(state, samus);
                },
                [NorfairRidleyPhase.GrabApproach] = (
                    place,
                    state,
                    samus,
                    controllerInput,
                    level,
                    powerBomb) =>
                {
                    // Gets the power bomb explosion state, so the approach can react to an active
                    // explosion.
                    NorfairRidleyCombat.TickNorfairRidleyGrabApproach(
                        place,
                        state,
                        samus,
                        powerBomb);
                },
                [NorfairRidleyPhase.PowerBombDodge] = (
                    place,
                    state,
                    samus,
                    controllerInput,
                    level,
                    powerBomb) =>
                {
                    // Reads only the power bomb explosion state, not Samus.
                    NorfairRidleyCombat.TickNorfairRidleyPowerBombDodge(
                        place,
                        state,
                        powerBomb);
                },
                // enemy 0xED98 postpones the oscillating move, then picks carry line 125 or 161.
                [NorfairRidleyPhase.CarrySetup] = (
                    place,
                    state,
                    samus,
                    controllerInput,
                    level,
                    powerBomb) =>
                {
                    // Combat sets up the carry, including the target and phase timer used by
                    // CarryMoveToAnchor.
                    NorfairRidleyCombat.BeginNorfairRidleyCarry(place, state);
                },
                // enemy 0xED9C seeks that side line until its phase timer runs out,
                // then enemy 0xEE35 starts the rise.
                [NorfairRidleyPhase.CarryMoveToAnchor] = (
                    place,
                    state,
                    samus,
                    controllerInput,
                    level,
                    powerBomb) =>
                {
                    // Moves toward state.Target with divisor 16 on each update, including the
                    // update on which the timer runs out.
                    NorfairRidleyMovement.MoveNorfairRidleyToward(
                        place,
                        state.Flight,
                        state.Target,
                        divisor: 16);
                    // When the timer runs out, the rise starts with a fresh CarryRiseUpdates
                    // timer.
                    if (state.PhaseTimer.StepRunsOut())
                    {
                        state.Phase = NorfairRidleyPhase.CarryRise;
                        state.PhaseTimer.LastFor(NorfairRidleyMotionDefinitions.CarryRiseUpdates);
                    }
                },
                [NorfairRidleyPhase.CarryRise] = (
                    place,
                    state,
                    samus,
                    controllerInput,
                    level,
                    powerBomb) =>
                {
                    // On the update the rise timer runs out there is no movement; the tail is
                    // reset, the grab is released and the release phase starts with its own timer.
                    if (state.PhaseTimer.StepRunsOut())
                    {
                        // enemy 0xF103 renormalizes the tail and releases grab field $182C.
                        state.Tail.IdealLinkSpacing = RidleyTailDefinitions.CarryReleaseLinkSpacing;
                        state.Tail.ExtensionSpeed = RidleyTailDefinitions.StandardExtensionSpeed;
                        NorfairRidleyDeath.ReleaseNorfairRidleyGrab(state, samus);
                        state.Phase = NorfairRidleyPhase.CarryRelease;
                        state.PhaseTimer.LastFor(NorfairRidleyMotionDefinitions.CarryReleaseUpdates);
                        return;
                    }
                    // Keeps the carry target's X and rises toward Y 256 with divisor 16.
                    NorfairRidleyMovement.MoveNorfairRidleyToward(
                        place,
                        state.Flight,
                        state.Target.WithY(256),
                        divisor: 16);
                },
                [NorfairRidleyPhase.CarryRelease] = (
                    place,
                    state,
                    samus,
                    controllerInput,
                    level,
                    powerBomb) =>
                {
                    // On timeout the tail gets standard spacing and speed and the scheduler runs
                    // on the next update; unlike EnterArena, no attack is selected here.
                    if (state.PhaseTimer.StepRunsOut())
                    {
                        state.Tail.IdealLinkSpacing = RidleyTailDefinitions.StandardLinkSpacing;
                        state.Tail.ExtensionSpeed = RidleyTailDefinitions.StandardExtensionSpeed;
                        state.Phase = NorfairRidleyPhase.SelectAttack;
                        return;
                    }
                    // The release X depends on facing through RidleyMovementTargets.CarryRelease,
                    // and Y is the fixed CarryReleaseY.
                    NorfairRidleyMovement.MoveNorfairRidleyToward(
                        place,
                        state.Flight,
                        new Position16<RoomPixels>(
                            RidleyMovementTargets.CarryRelease.For(state.Flight.FacingDirection),
                            NorfairRidleyArenaDefinitions.CarryReleaseY),
                        divisor: NorfairRidleyMotionDefinitions.CarryDivisor);
                },
                // enemy 0xEE37 follows enemy 0xE97D to canonical $0230/$0020
                // before enemy 0xF0F1 starts the slow sag.
                [NorfairRidleyPhase.MoveToDeathSpot] = (
                    place,
                    state,
                    samus,
                    controllerInput,
                    level,
                    powerBomb) =>
                {
                    // Combat moves the body toward the death spot and starts the next death phase.
                    NorfairRidleyCombat.TickNorfairRidleyMoveToDeathSpot(place, state);
                },
                // enemy 0xF0F6 roars twice before explosions; enemy 0xF3BC waits 170
                // updates and enemy 0xF3E8 loops ten explosion pairs, 16 updates apart.
                [NorfairRidleyPhase.DeathRoar] = (
                    place,
                    state,
                    samus,
                    controllerInput,
                    level,
                    powerBomb) =>
                {
                    // Death runs the roar part of the death sequence on each update of this phase.
                    Death.TickNorfairRidleyDeathRoar(place, state, samus);
                },
                [NorfairRidleyPhase.DeathExplosions] = (
                    place,
                    state,
                    samus,
                    controllerInput,
                    level,
                    powerBomb) =>
                {
                    // Explosion ticks are handled by Death on each update of this phase.
                    Death.TickNorfairRidleyDeathExplosions(place, state, samus);
                },
                // enemy 0xF3FD clears projectiles, swaps the retracted-tail skull set,
                // disables contact and establishes $0EDC's 640-update breakup envelope.
                [NorfairRidleyPhase.DeathBreakup] = (
                    place,
                    state,
                    samus,
                    controllerInput,
                    level,
                    powerBomb) =>
                {
                    // Called on each update of this phase; Death does the one-time breakup setup
                    // and moves on to the wait phase.
                    Death.BeginNorfairRidleyBreakup(place, state);
                },
                // enemy 0xF473 separately advances the 65-update NEA9 and the 640-update $0EDC.
                [NorfairRidleyPhase.DeathWait] = (
                    place,
                    state,
                    samus,
                    controllerInput,
                    level,
                    powerBomb) =>
                {
                    // A static tick that advances the breakup timers from the state alone.
                    NorfairRidleyDeath.TickNorfairRidleyBreakupWait(state);
                },
                [NorfairRidleyPhase.DeathFinish] = (
                    place,
                    state,
                    samus,
                    controllerInput,
                    level,
                    powerBomb) =>
                {
                    // Death finishes the sequence; DeathComplete's handler below has an empty
                    // body, so that final phase does nothing on later updates.
                    Death.TickNorfairRidleyDeathFinish(place, state, samus);
                },
                [NorfairRidleyPhase.DeathComplete] = (
                    place,
                    state,
                    samus,
                    controllerInput,
                    level,
                    powerBomb) =>
                {
                },
            });
    /// <summary>
    /// Looks up the handler for the current phase on every call, so a phase change made in one
    /// handler is seen on the next dispatch.
    /// </summary>
    private void RunNorfairRidleyFightPhase(
        RoomEnemyPlace place,
        NorfairRidleyState state,
        SamusState samus,
        GameplayAction controllerInput,
        RoomLevelData level,
        SamusPowerBombExplosionState powerBomb)
    {
        RunNorfairRidleyFightPhaseForNorfairRidleyPhase[state.Phase].Invoke(place, state, samus, controllerInput, level, powerBomb);
    }

    /// <summary>
    /// Situation priority: spin jumping first, then zero health, then health below 14400 as
    /// Ordinary, then Samus at Y 352 or below on screen as PogoZone, then grab-using movement. For
    /// example, health 20000 with Samus at Y 360, not spin jumping, gives PogoZone, while health
    /// 10000 in the same spot gives Ordinary.
    /// </summary>
    internal void SelectNorfairRidleyAttack(RoomEnemyPlace place, NorfairRidleyState state, SamusState samus, GameplayAction controllerInput, RoomLevelData level, SamusPowerBombExplosionState powerBomb)
    {
        RidleyAttackSituation situation;
        if (SamusPoseMetadata.ReadMovementType(samus) == SamusMovementType.SpinJumping)
        {
            situation = RidleyAttackSituation.SpinJumping;
        }
        else if (place.Health == 0)
        {
            situation = RidleyAttackSituation.ZeroHealth;
            // Increases on every selection made at zero health unless Samus is spin jumping, since
            // that check comes first.
            state.ZeroHealthLungeCount++;
        }
        else if (place.Health < 14400)
        {
            situation = RidleyAttackSituation.Ordinary;
        }
        else if (samus.Position.Y.Whole >= 352)
        {
            situation = RidleyAttackSituation.PogoZone;
        }
        else if (NorfairRidleyCombat.SamusMovementUsesRidleyGrab(samus))
        {
            situation = RidleyAttackSituation.DamageBoosting;
        }
        else
        {
            situation = RidleyAttackSituation.Ordinary;
        }
        // The situation and a fresh Random.Generate value decide the next phase.
        state.Phase = RidleyAttackChoices.Resolve(situation, _room.Random.Generate());
        // Runs the chosen phase right away, so its first tick happens in the same update as the
        // selection.
        RunNorfairRidleyPhase(place, state, samus, controllerInput, level, powerBomb);
    }

    /// <summary>
    /// Hurt-update path, where the body parameter is the enemy's place: phase logic, flight, wings
    /// and tail tick only on cadence-due updates, while tail hits, hurt flash, health band and
    /// carry lag run on every update.
    /// </summary>
    internal void RunRidleyHurt(RoomEnemyPlace body, NorfairRidleyState state, RoomEnemyFrame frame)
    {
        SamusState samus = frame.Samus;
        SamusProjectileSystem samusProjectiles = frame.SamusProjectiles;
        SamusBombProjectileSystem samusBombs = frame.SamusBombs;
        // Frame-counter cadence check; on updates where it is not due, intangibility, frame
        // preparation and the phase are all skipped.
        if (RidleyCadenceDefinitions.NorfairRidleyActs.IsDue(body.FrameCounter))
        {
            RidleyInteractions.UpdateNorfairRidleyIntangibility(
                body,
                state,
                frame.Camera);
            NorfairRidleyCombat.PrepareNorfairRidleyCombatFrame(
                state,
                samusBombs);
            RunNorfairRidleyPhase(
                body,
                state,
                samus,
                frame.ControllerInput,
                frame.Level,
                samusBombs.PowerBombExplosion);
            // Unlike the ordinary path, the gated block has no hurt flash or grab update; both are
            // handled after it.
            if (state.MovementAnimationEnabled)
            {
                Body.Flight.IntegrateMovement(
                    body,
                    state.Flight,
                    RidleyWallImpact.None);
                RidleyFlight.TickWingAnimation(state.Flight);
                Body.Tail.TickRidleyTail(
                    body,
                    state,
                    samus,
                    samusProjectiles);
            }
        }
        // Tail hits are checked on every update, not only cadence-due ones, whenever movement
        // animation is on.
        if (state.MovementAnimationEnabled)
        {
            // enemy 0xEE3C and E830 canonically sample hits on every update.
            Body.Tail.ResolveRidleyTailProjectileHits(
                body,
                state.Tail,
                samusProjectiles);
        }
        // Runs on every hurt update, even with movement animation off, unlike the ordinary path
        // where the flash is inside that check.
        RidleyBodyContact.UpdateHurtFlash(body, state, body.FrameCounter);
        RidleyInteractions.UpdateNorfairRidleyHealthBand(body, state);
        // Each hurt update builds the carry lag; ordinary updates let it recover.
        state.HurtCarryLag.BuildOnHurtUpdate();
        // A grabbed Samus is updated only once the lag is full, so there are gaps between grab
        // updates while Ridley is hurt.
        if (state.GrabState is not RidleyGrabState.None &&
            state.HurtCarryLag.IsFull)
        {
            NorfairRidleyCombat.UpdateNorfairRidleyGrabbedSamus(
                body,
                state,
                samus);
        }
    }

    /// <summary>
    /// Facing left returns Zero minus the rightward angle, mirroring it; any other facing returns
    /// it unchanged. For example, QuarterTurn becomes Zero - QuarterTurn when facing left.
    /// </summary>
    private static RotationAngle SwoopTarget(NorfairRidleyState state, RotationAngle rightward)
    {
        if (state.Flight.FacingDirection == RidleyFacing.Left)
        {
            return RotationAngle.Zero - rightward;
        }
        return rightward;
    }

    /// <summary>
    /// Keeps the per-update magnitude and chooses counterclockwise for left facing and clockwise
    /// for any other facing, matching the mirror in SwoopTarget.
    /// </summary>
    private static TurnStep SwoopTurn(NorfairRidleyState state, RotationAngle perUpdate)
    {
        RotationDirection direction = state.Flight.FacingDirection ==
            RidleyFacing.Left ? RotationDirection.Counterclockwise :
            RotationDirection.Clockwise;
        return new TurnStep(perUpdate, direction);
    }
}
