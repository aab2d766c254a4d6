/*
 * Drives Ceres Ridley's flight through a phase machine kept in CeresRidleyState: arrival and
 * liftoff, hovering, randomly chosen attacks, swoops, and then a real or fake retreat that ends
 * with the baby carried off and the getaway walls spawned. Each Tick method runs one update for
 * the current phase. It moves to another phase by setting state.Phase and, for timed phases,
 * restarting PhaseTimer or another countdown. Nearly every phase moves Ridley through
 * AccelerateRidleyToward, which nudges the flight velocity toward a target point with a per-phase
 * divisor. The instance fields are write-once dependencies, saved and restored through the
 * state-graph members at the end.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Areas.Ceres;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Ridley;

internal static partial class CeresRidleyFlightDefinitions
{
    /// <summary>
    /// Divisors passed to AccelerateRidleyToward for each kind of movement; they first go through
    /// RidleyInertia.Divisor, and the result scales how large each velocity step is compared with
    /// the distance left.
    /// </summary>
    internal const int HoverDivisor = 16;
    internal const int SweepDivisor = 15;
    internal const int LungeDivisor = 3;
    internal const int RetrievalDivisor = 4;
    /// <summary>
    /// Durations below are counted in update ticks and loaded into countdowns with LastFor; a phase
    /// ends on the tick its countdown's StepRunsOut or StepKeepsRunning reports that it is over.
    /// </summary>
    internal const int HoverWaitUpdates = 124;
    internal const int FireballMoveGiveUpUpdates = 48;
    internal const int FireballingUpdates = 225;
    /// <summary>
    /// Replacement for the 225-tick fireballing timer that CutFireballingShort installs when Samus
    /// is low on health.
    /// </summary>
    internal const int FireballingCutShortUpdates = 9;
    internal const int LungeUpdates = 65;
    internal const int SwoopDiveUpdates = 11;
    internal const int SwoopSweepUpdates = 37;
    internal const int SwoopClimbUpdates = 29;
    internal const int SwoopFinalClimbUpdates = 2;
    internal const int BabyRetrievalDelayUpdates = 22;
    internal const int RetreatDelayUpdates = 65;

    /// <summary>
    /// Registers only the type's state-graph name; the class has no instance fields, so there is
    /// nothing to write or read. Returns early when Begin reports false.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(CeresRidleyFlightDefinitions)))
        {
            return;
        }

        __registry.Name(
            typeof(CeresRidleyFlightDefinitions),
            new SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Bosses.Ridley.CeresRidleyFlightDefinitions", Array.Empty<System.Type>()));
    }

    /// <summary>
    /// Sub-pixel speeds built from pixel fractions; RetreatStartSpeed is negative, so with Y
    /// growing downward it starts Ridley moving up.
    /// </summary>
    internal static readonly SignedEightEight FireballMoveMinimumSpeed =
        SignedEightEight.FromPixelFraction(1, 2);
    internal static readonly SignedEightEight LiftoffClimbStep =
        SignedEightEight.FromPixelFraction(1, 16);
    internal static readonly SignedEightEight LiftoffSlowingStep =
        SignedEightEight.FromPixelFraction(5, 64);
    internal static readonly SignedEightEight SwoopSpeed = SignedEightEight.FromPixels(3);
    /// <summary>
    /// Swoop turn steps and aim angles, handed to TickCeresRidleySwoopPhase by its caller for the
    /// dive, sweep and climb stages. The dive aim is four steps short of Zero.
    /// </summary>
    internal static readonly TurnStep SwoopDiveTurn = new(
        RotationAngle.FromStepFraction(1, 8), RotationDirection.Clockwise);
    internal static readonly RotationAngle SwoopDiveAim =
        RotationAngle.Zero - RotationAngle.FromSteps(4);
    internal static readonly TurnStep SwoopSweepTurn = new(
        RotationAngle.FromSteps(2), RotationDirection.Clockwise);
    internal static readonly RotationAngle SwoopSweepAim = RotationAngle.ThreeQuarterTurn;
    internal static readonly TurnStep SwoopClimbTurn = new(
        RotationAngle.FromSteps(2), RotationDirection.Clockwise);
    internal static readonly TurnStep SwoopFinalClimbTurn = new(
        RotationAngle.FromSteps(3), RotationDirection.Clockwise);
    internal static readonly SignedEightEight RetreatStartSpeed =
        SignedEightEight.FromPixels(-2);
}

internal sealed partial class CeresRidleyFlight : IStateGraphNode
{
    /// <summary>
    /// Dependencies taken from CeresRidleyFlightDependencies and never reassigned outside the
    /// constructor and the state-graph restore constructor.
    /// </summary>
    private readonly IEnemyLifecycle _lifecycle;
    private readonly EnemyRoomBinding _room;
    private readonly EnemyAudioQueue _audio;
    private readonly EnemyPlaces _places;
    private readonly RidleyEncounter _ridleyEncounter;
    private readonly EnemyPresentation _presentation;
    private readonly CeresDoorFactory _getawayWalls;

    internal CeresRidleyFlight(CeresRidleyFlightDependencies dependencies)
    {
        _lifecycle = dependencies.Lifecycle;
        _room = dependencies.Room;
        _audio = dependencies.Audio;
        _places = dependencies.Places;
        _ridleyEncounter = dependencies.RidleyEncounter;
        _presentation = dependencies.Presentation;
        _getawayWalls = dependencies.GetawayWalls;
    }

    /// <summary>
    /// Prepares the Ceres Ridley enemy place and builds its state: frame-hitbox collision, contact
    /// that blocks the plasma beam and ignores Samus, and the arena spawn position. It also marks
    /// Ridley as not escaped and starts the standing animation. The state is built from the updated
    /// position, so Position must be set before CeresRidleyState is created. Music is stopped and
    /// the boss shading layer is shown with the arrival colours.
    /// </summary>
    internal CeresRidleyState InitializeCeresRidley(
        RoomEnemyPlace place,
        RoomWarning warning)
    {
        place.CollidesByFrameHitboxes = true;
        place.Contact = place.Contact.With(EnemyContact.BlocksPlasmaBeam)
            .With(EnemyContact.IgnoresSamus);
        place.Position = place.Position.WithWhole(CeresRidleyArenaDefinitions.Spawn);
        _ridleyEncounter.CeresStatus = CeresEscapeStatus.RidleyNotEscaped;
        var state = new CeresRidleyState(place.Position.Whole, warning);
        _ridleyEncounter.BeginCeres(place, state);
        RidleyFlight.StartAnimation(state.Flight, place, RidleyAnimations.Standing);
        _audio.RequestRoomEnemyStartMusic(MusicRequest.Stop);
        state.Colours.ShowCeresArrival();
        _presentation.BossShadings.Show(BossShadingLayer.Ridley, state.Colours);
        return state;
    }

    /// <summary>
    /// Only switches the phase; speed changes are left to the liftoff Tick methods.
    /// </summary>
    internal static void LiftOff(CeresRidleyState state)
    {
        Ensure.NotNull(state).Phase = CeresRidleyPhase.LiftoffAccelerating;
    }

    /// <summary>
    /// Called while fireballing. Returns null and changes nothing when Samus has 30 or more health.
    /// Below 30 it cuts the phase timer to 9 ticks and returns the fireballing-end segment for
    /// Ridley's current facing.
    /// </summary>
    internal static RidleyBodySegment? CutFireballingShort(
        CeresRidleyState state,
        SamusState samus)
    {
        if (Ensure.NotNull(samus).Health >= 30)
        {
            return null;
        }

        Ensure.NotNull(state).PhaseTimer.LastFor(
            CeresRidleyFlightDefinitions.FireballingCutShortUpdates);
        return RidleyAnimations.FireballingEnd.For(state.Flight.FacingDirection);
    }

    /// <summary>
    /// Adds LiftoffSlowingStep to the vertical velocity every tick. Once Ridley's signed Y drops
    /// below 80 it starts hovering and sets the fight mode to Fighting, which opens the hover and
    /// attack cycle.
    /// </summary>
    internal static void TickCeresRidleyLiftoffDecelerating(
        RoomEnemyPlace place,
        CeresRidleyState state)
    {
        state.Flight.Velocity = state.Flight.Velocity.WithY(
            state.Flight.Velocity.Y +
            CeresRidleyFlightDefinitions.LiftoffSlowingStep);
        if (RidleyFlight.SignedPlace(place).Y < 80)
        {
            BeginHover(state);
            state.FightMode = RidleyFightMode.Fighting;
        }
    }

    /// <summary>
    /// Shared way back to hovering, used after liftoff, fireballing and lunges. It restarts the
    /// 124-tick hover wait that caps how long Ridley may stay outside the hover rectangle.
    /// </summary>
    internal static void BeginHover(CeresRidleyState state)
    {
        state.Phase = CeresRidleyPhase.Hovering;
        state.HoverWait.LastFor(CeresRidleyFlightDefinitions.HoverWaitUpdates);
    }

    /// <summary>
    /// Retreat checks come before any movement: 100 or more hits starts the fake retreat, and Samus
    /// below 30 health starts the real one. Each branch runs its first tick of the new phase at
    /// once, so no update is lost.
    /// </summary>
    internal void TickCeresRidleyHover(
        RoomEnemyPlace place,
        CeresRidleyState state,
        SamusState samus)
    {
        if (state.HitCounter >= 100)
        {
            state.FightMode = RidleyFightMode.NotFighting;
            state.Phase = CeresRidleyPhase.FakeRetreatMoveToPosition;
            TickCeresRidleyFakeRetreatMoveToPosition(place, state);
            return;
        }

        if (samus.Health < 30)
        {
            state.FightMode = RidleyFightMode.NotFighting;
            BeginCeresRidleyRetreat(state);
            TickCeresRidleyRetreat(place, state);
            return;
        }

        AccelerateRidleyToward(
            place, state.Flight, CeresRidleyArenaDefinitions.HoverPoint,
            CeresRidleyFlightDefinitions.HoverDivisor);
        // Because of the short-circuit, the hover wait only counts down while Ridley is outside
        // HoverReach of HoverPoint. Once inside, or after 124 ticks outside, the code below picks
        // an attack.
        if (!RidleyFlight.IsWithinRectangle(
                place, CeresRidleyArenaDefinitions.HoverPoint,
                CeresRidleyArenaDefinitions.HoverReach) &&
            state.HoverWait.StepKeepsRunning())
        {
            return;
        }

        // One random value picks the next attack phase. The fireball-move give-up countdown is
        // always reset here, even when another attack is chosen.
        state.Phase = CeresRidleyAttackDefinitions.Attack.Choose(_room.Random.Read());
        state.FireballMoveWait.LastFor(
            CeresRidleyFlightDefinitions.FireballMoveGiveUpUpdates);
    }

    /// <summary>
    /// Seeks a point at Ridley's own X and Y 88, after first passing the vertical velocity through
    /// WithSpeedAtLeast with the half-pixel minimum. Above Y 80 it waits and gives up into
    /// SwoopSetup after 48 ticks. At 128 or lower it keeps moving. From 80 to 127 it starts
    /// fireballing.
    /// </summary>
    internal void TickCeresRidleyFireballMove(
        RoomEnemyPlace place,
        CeresRidleyState state)
    {
        state.Flight.Velocity = state.Flight.Velocity.WithY(
            state.Flight.Velocity.Y.WithSpeedAtLeast(
                CeresRidleyFlightDefinitions.FireballMoveMinimumSpeed));
        AccelerateRidleyToward(
            place,
            state.Flight,
            new Position16<RoomPixels>(place.Position.X.Whole, 88),
            CeresRidleyFlightDefinitions.HoverDivisor);
        var y = RidleyFlight.SignedPlace(place).Y;
        if (y < 80)
        {
            if (state.FireballMoveWait.StepRunsOut())
            {
                state.Phase = CeresRidleyPhase.SwoopSetup;
            }
            return;
        }
        if (y >= 128)
        {
            return;
        }

        // The fireball base is stored before shooting starts, because every shooting tick aims
        // around it. Running one shooting tick right away means the random jitter takes effect on
        // the first update.
        state.FireballBasePosition = place.Position.Whole;
        RidleyFlight.StartAnimation(state.Flight, place, RidleyAnimations.Fireballing);
        state.Phase = CeresRidleyPhase.FireballShooting;
        state.PhaseTimer.LastFor(CeresRidleyFlightDefinitions.FireballingUpdates);
        TickCeresRidleyFireballShooting(place, state);
    }

    /// <summary>
    /// Each tick reads one random value and uses it for both the jitter size and the side, so the
    /// two are drawn together. It steers around FireballBasePosition and returns to hovering after
    /// 225 ticks, or sooner if CutFireballingShort changed the timer.
    /// </summary>
    internal void TickCeresRidleyFireballShooting(
        RoomEnemyPlace place,
        CeresRidleyState state)
    {
        var randomValue = _room.Random.Read();
        var jitter = RidleyRandomDefinitions.FireballJitter.Of(randomValue);
        var side = BossRandomRolls.SideOf(randomValue);
        var target = CeresRidleyFireballTarget.Around(
            state.FireballBasePosition, TowardDirection.Toward(jitter, side));
        AccelerateRidleyToward(
            place, state.Flight, target,
            CeresRidleyFlightDefinitions.HoverDivisor);
        if (state.PhaseTimer.StepRunsOut())
        {
            BeginHover(state);
        }
    }

    internal static void TickCeresRidleyLunge(
        RoomEnemyPlace place,
        CeresRidleyState state,
        SamusState samus)
    {
        // If Samus is above Y 132, Ridley aims at her X at fixed height 64. Otherwise it aims at
        // her position minus LungeAboveSamus. For example, Samus at Y 100 gives a target of (her
        // X, 64).
        var target = samus.Position.Y.Whole < 132
            ? samus.Position.Whole.WithY(64)
            : samus.Position.Whole - CeresRidleyArenaDefinitions.LungeAboveSamus;
        AccelerateRidleyToward(
            place, state.Flight, target,
            CeresRidleyFlightDefinitions.LungeDivisor);
        var arrived = RidleyFlight.IsWithinRectangle(
            place, target, CeresRidleyArenaDefinitions.LungeReach);
        // The timer is stepped in its own statement, so it counts down on every tick, including
        // one where arrival alone would already end the lunge.
        var waitRanOut = state.PhaseTimer.StepRunsOut();
        if (arrived || waitRanOut)
        {
            BeginHover(state);
        }
    }

    /// <summary>
    /// Climbs toward SwoopStart. Once the signed Y is below 96 it starts the 11-tick dive and
    /// resets the swoop heading to Zero, so every dive begins from the same angle.
    /// </summary>
    internal static void TickCeresRidleySwoopMoveToPosition(
        RoomEnemyPlace place,
        CeresRidleyState state)
    {
        AccelerateRidleyToward(
            place, state.Flight, CeresRidleyArenaDefinitions.SwoopStart,
            CeresRidleyFlightDefinitions.SweepDivisor);
        if (RidleyFlight.SignedPlace(place).Y < 96)
        {
            state.Phase = CeresRidleyPhase.SwoopDescendingAimingDown;
            state.PhaseTimer.LastFor(
                CeresRidleyFlightDefinitions.SwoopDiveUpdates);
            state.Flight.SwoopHeading = RotationAngle.Zero;
        }
    }

    /// <summary>
    /// Shared by all swoop stages. It steers the velocity toward targetAngle and targetSpeed with
    /// the given turn step, then, when the phase timer runs out, moves to nextPhase with a fresh
    /// nextUpdates countdown. The caller sets up the chain of stages.
    /// </summary>
    internal static void TickCeresRidleySwoopPhase(
        CeresRidleyState state,
        TurnStep turn,
        RotationAngle targetAngle,
        SignedEightEight targetSpeed,
        CeresRidleyPhase nextPhase,
        int nextUpdates)
    {
        RidleyFlight.UpdateSwoopVelocity(state.Flight, turn, targetAngle, targetSpeed);
        if (!state.PhaseTimer.StepRunsOut())
        {
            return;
        }

        state.Phase = nextPhase;
        state.PhaseTimer.LastFor(nextUpdates);
    }

    /// <summary>
    /// Sets the phase and sets the movement minimum's Y to -192, which allows a faster upward
    /// motion while rising away.
    /// </summary>
    private static void BeginCeresRidleyRetreat(CeresRidleyState state)
    {
        state.Phase = CeresRidleyPhase.RealRetreatRising;
        state.Flight.MovementMinimum = state.Flight.MovementMinimum.WithY(-192);
    }

    /// <summary>
    /// Ends once Ridley's signed X reaches FakeRetreatPoint.X or passes it to the right. Hover
    /// enters this phase when 100 hits have been reached.
    /// </summary>
    internal static void TickCeresRidleyFakeRetreatMoveToPosition(
        RoomEnemyPlace place,
        CeresRidleyState state)
    {
        AccelerateRidleyToward(
            place, state.Flight, CeresRidleyArenaDefinitions.FakeRetreatPoint,
            CeresRidleyFlightDefinitions.SweepDivisor);
        if (RidleyFlight.SignedPlace(place).X <
            CeresRidleyArenaDefinitions.FakeRetreatPoint.X)
        {
            return;
        }
        state.Phase = CeresRidleyPhase.FakeRetreatRising;
    }

    /// <summary>
    /// The -192 minimum is applied again every tick here, because this phase is reached without
    /// going through BeginCeresRidleyRetreat. Once Ridley's Y is above 32, the baby is dropped and
    /// a 22-tick wait begins before retrieval.
    /// </summary>
    internal static void TickCeresRidleyFakeRetreatRising(
        RoomEnemyPlace place,
        CeresRidleyState state)
    {
        state.Flight.MovementMinimum = state.Flight.MovementMinimum.WithY(-192);
        AccelerateRidleyToward(
            place, state.Flight, CeresRidleyArenaDefinitions.RetreatPoint,
            CeresRidleyFlightDefinitions.SweepDivisor);
        if (RidleyFlight.SignedPlace(place).Y >= 32)
        {
            return;
        }
        state.Baby.Drop();
        state.Phase = CeresRidleyPhase.WaitBeforeRetrievingBaby;
        state.PhaseTimer.LastFor(
            CeresRidleyFlightDefinitions.BabyRetrievalDelayUpdates);
    }

    /// <summary>
    /// Steers Ridley's hand toward a point RetrievalHandAboveBaby above the baby, with the low
    /// divisor 4. The catch test instead measures from the feet anchor: both axis distances must be
    /// under 8, so 7 pixels catches and 8 does not.
    /// </summary>
    internal static void TickCeresRidleyRetrieveBaby(
        RoomEnemyPlace place,
        CeresRidleyState state)
    {
        AccelerateRidleyToward(
            place, state.Flight,
            state.Baby.Position.Whole -
                CeresRidleyArenaDefinitions.RetrievalHandAboveBaby,
            CeresRidleyFlightDefinitions.RetrievalDivisor);
        var to = state.Baby.Position.Whole -
                 (place.Position.Whole + CeresRidleyArenaDefinitions.BabyFeetAnchor);
        if (Math.Abs(to.X) >= 8 ||
            Math.Abs(to.Y) >= 8)
        {
            return;
        }

        // On a catch the baby rides in Ridley's feet, the upward start speed replaces the vertical
        // velocity, and the real retreat's rising phase begins.
        state.Baby.Action = CeresBabyAction.CarriedInFeet;
        state.Flight.Velocity = state.Flight.Velocity.WithY(
            CeresRidleyFlightDefinitions.RetreatStartSpeed);
        BeginCeresRidleyRetreat(state);
    }

    /// <summary>
    /// Rises toward RetreatPoint until the signed Y is above RetreatPoint.Y. Then it starts the
    /// 65-tick delay and ticks it once immediately.
    /// </summary>
    internal void TickCeresRidleyRetreat(
        RoomEnemyPlace place,
        CeresRidleyState state)
    {
        AccelerateRidleyToward(
            place, state.Flight, CeresRidleyArenaDefinitions.RetreatPoint,
            CeresRidleyFlightDefinitions.SweepDivisor);
        if (RidleyFlight.SignedPlace(place).Y >=
            CeresRidleyArenaDefinitions.RetreatPoint.Y)
        {
            return;
        }

        state.Phase = CeresRidleyPhase.RetreatDelay;
        state.PhaseTimer.LastFor(
            CeresRidleyFlightDefinitions.RetreatDelayUpdates);
        TickCeresRidleyRetreatDelay(state);
    }

    /// <summary>
    /// When the delay runs out, it spawns the two getaway walls, stops Ridley and its tail action,
    /// shows the retreat colours, and switches to PublishEscapeHandoff. That phase is handled
    /// elsewhere.
    /// </summary>
    internal void TickCeresRidleyRetreatDelay(CeresRidleyState state)
    {
        if (state.PhaseTimer.StepKeepsRunning())
        {
            return;
        }

        SpawnCeresRidleyGetawayWalls();
        state.Flight.Velocity = PixelVelocity<RoomPixels>.Zero;
        state.Tail.Action = RidleyTailAction.None;
        state.Phase = CeresRidleyPhase.PublishEscapeHandoff;
        state.Colours.ShowRetreat();
    }

    /// <summary>
    /// Offset overload that treats the offset as a room position measured from the zero origin.
    /// </summary>
    internal static void AccelerateRidleyToward(
        RoomEnemyPlace place,
        RidleyFlightState flight,
        Offset16<RoomPixels> target,
        int divisor) =>
        AccelerateRidleyToward(place, flight, Position16<RoomPixels>.Zero + target, divisor);

    /// <summary>
    /// Each axis is adjusted separately from the difference from - target. A negative difference
    /// means the target has a larger coordinate, so velocity is raised. A positive difference
    /// lowers it. The divisor passes through RidleyInertia.Divisor first.
    /// </summary>
    internal static void AccelerateRidleyToward(
        RoomEnemyPlace place,
        RidleyFlightState flight,
        Position16<RoomPixels> target,
        int divisor)
    {
        divisor = RidleyInertia.Divisor(divisor);
        var from = place.Position.Whole;
        var to = from - target;
        flight.Velocity = new PixelVelocity<RoomPixels>(
            AccelerateAxis(new SeekingVelocityRun(flight.Velocity.X, from.X, target.X), to.X, divisor),
            AccelerateAxis(new SeekingVelocityRun(flight.Velocity.Y, from.Y, target.Y), to.Y, divisor));
    }

    /// <summary>
    /// Returns the velocity unchanged when already aligned on this axis. Otherwise the step comes
    /// from |difference| / divisor, never less than 1. For example, with a difference of -48 and an
    /// adjusted divisor of 16, StepFor gets 3. When the velocity points away from the target, the
    /// step is applied three times instead of once, which reverses direction faster.
    /// </summary>
    private static SignedEightEight AccelerateAxis(
        SeekingVelocityRun run,
        int difference,
        int divisor)
    {
        var velocity = run.Velocity;
        if (difference == 0)
        {
            return velocity;
        }

        var step = SeekingVelocityRun.StepFor(Math.Max(1, Math.Abs(difference) / divisor));
        if (difference < 0)
        {
            if (velocity.IsNegative)
            {
                run.Raise(step);
                run.Raise(step);
            }

            run.Raise(step);
            // The result is clamped to RidleyInertiaDefinitions.MaximumVelocity going one way and
            // MinimumVelocity going the other.
            return SignedEightEight.Min(
                run.Velocity, RidleyInertiaDefinitions.MaximumVelocity);
        }

        if (!velocity.IsNegative)
        {
            run.Lower(step);
            run.Lower(step);
        }

        run.Lower(step);
        return SignedEightEight.Max(
            run.Velocity, RidleyInertiaDefinitions.MinimumVelocity);
    }

    /// <summary>
    /// Left wall first, then right. Each spawn takes its own free enemy place.
    /// </summary>
    private void SpawnCeresRidleyGetawayWalls()
    {
        SpawnCeresRidleyGetawayWall(
            CeresGetawayChamberWallDefinitions.LeftWall, HorizontalDirection.Left);
        SpawnCeresRidleyGetawayWall(
            CeresGetawayChamberWallDefinitions.RightWall, HorizontalDirection.Right);
    }

    private void SpawnCeresRidleyGetawayWall(
        Position16<RoomPixels> position,
        HorizontalDirection side)
    {
        // If no enemy place is free, that wall is skipped without any error.
        var place = _places.FindFreePlace();
        if (place is null)
        {
            return;
        }

        var definition = _room.Definitions.ReadEnemyDefinition(
            EnemyDefinitionId.CeresGetawayChamberWall);
        var settings = new CeresGetawayChamberWallSpawnSettings(side);
        // The wall spawns hidden, with no contact, and is processed off-screen and animated. Its
        // settings carry the side, and CreateGetawayChamberWall builds its behaviour.
        var spawn = new OrdinaryEnemySpawn<CeresGetawayChamberWallSpawnSettings>(
            new RoomEnemyPlacement(
                EnemyDefinitionId.CeresGetawayChamberWall, EnemyPlacing.At(position),
                EnemyContact.None,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.Hidden, false, settings),
            settings,
            _getawayWalls.CreateGetawayChamberWall);
        // The place is filled from the definition before SetUpSpawnedEnemy. CoverSpawn runs last,
        // after setup.
        _lifecycle.SetUpSpawnedEnemy(
            _lifecycle.InitializePlaceFromDefinition(place, spawn, definition), spawn);
        _places.CoverSpawn(place);
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Ridley_CeresRidleyFlight(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Bosses_Ridley_CeresRidleyFlight(__writer);
    }

    /// <summary>
    /// The count of 7 and the field order must match the restore constructor exactly, because the
    /// reader consumes the fields in the same sequence.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_Core_Bosses_Ridley_CeresRidleyFlight(IStateGraphWriter __writer)
    {
        __writer.Fields(7);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyFlight_0);
        __writer.Write(_lifecycle);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyFlight_1);
        __writer.Write(_room);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyFlight_2);
        __writer.Write(_audio);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyFlight_3);
        __writer.Write(_places);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyFlight_4);
        __writer.Write(_ridleyEncounter);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyFlight_5);
        __writer.Write(_presentation);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyFlight_6);
        __writer.Write(_getawayWalls);
    }

    /// <summary>
    /// Reports each dependency as a child under the same field descriptors used for writing.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Bosses_Ridley_CeresRidleyFlight(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyFlight_0, _lifecycle);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyFlight_1, _room);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyFlight_2, _audio);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyFlight_3, _places);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyFlight_4, _ridleyEncounter);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyFlight_5, _presentation);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyFlight_6, _getawayWalls);
    }

    private void __StateVisit_SuperMetroid_Core_Bosses_Ridley_CeresRidleyFlight(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Bosses_Ridley_CeresRidleyFlight(__visitor);
    }

    /// <summary>
    /// Restore path. It registers the new instance with the reader before any field is read, then
    /// reads the seven dependencies in write order.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private CeresRidleyFlight(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(7);
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyFlight_0);
        _lifecycle = __reader.Read<SuperMetroid.Core.Enemies.IEnemyLifecycle>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyFlight_1);
        _room = __reader.Read<SuperMetroid.Core.Enemies.EnemyRoomBinding>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyFlight_2);
        _audio = __reader.Read<SuperMetroid.Core.Enemies.EnemyAudioQueue>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyFlight_3);
        _places = __reader.Read<SuperMetroid.Core.Enemies.EnemyPlaces>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyFlight_4);
        _ridleyEncounter = __reader.Read<SuperMetroid.Core.Bosses.Ridley.RidleyEncounter>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyFlight_5);
        _presentation = __reader.Read<SuperMetroid.Core.Enemies.EnemyPresentation>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyFlight_6);
        _getawayWalls = __reader.Read<SuperMetroid.Core.Areas.Ceres.CeresDoorFactory>();
    }

    void SuperMetroid.Core.IStateGraphNode.Describe(SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(CeresRidleyFlight)))
        {
            return;
        }

        // Registers the name with the write, create and visit delegates. The create delegate uses
        // the private restore constructor with a default StateGraphRestore.
        __registry.Node<CeresRidleyFlight>(
            new SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Bosses.Ridley.CeresRidleyFlight", Array.Empty<System.Type>()),
            (__writer, __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Ridley_CeresRidleyFlight(__writer);
            },
            (__reader) =>
            {
                return new SuperMetroid.Core.Bosses.Ridley.CeresRidleyFlight(__reader, default(SuperMetroid.Core.StateGraphRestore));
            },
            (__value, __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Bosses_Ridley_CeresRidleyFlight(__visitor);
            });
    }

    /// <summary>
    /// Field descriptors pair the type name with each field name. They identify fields during
    /// writing, reading and visiting, so renaming a field means changing its descriptor here.
    /// </summary>
    private static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyFlight_0 = new SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Bosses.Ridley.CeresRidleyFlight", "_lifecycle");
    private static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyFlight_1 = new SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Bosses.Ridley.CeresRidleyFlight", "_room");
    private static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyFlight_2 = new SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Bosses.Ridley.CeresRidleyFlight", "_audio");
    private static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyFlight_3 = new SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Bosses.Ridley.CeresRidleyFlight", "_places");
    private static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyFlight_4 = new SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Bosses.Ridley.CeresRidleyFlight", "_ridleyEncounter");
    private static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyFlight_5 = new SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Bosses.Ridley.CeresRidleyFlight", "_presentation");
    private static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyFlight_6 = new SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Bosses.Ridley.CeresRidleyFlight", "_getawayWalls");
}
