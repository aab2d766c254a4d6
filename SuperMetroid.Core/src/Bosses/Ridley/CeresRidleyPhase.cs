/*
 * Defines the Ceres Ridley phases as named singleton values, each wrapping the step it runs for
 * one update. Run packs Ridley's behaviour, enemy place, state and Samus into a
 * CeresRidleyPhaseTurn and hands that turn to the step. Most steps delegate to CeresRidleyFlight
 * or to the behaviour's Flight or Escape. A phase changes when state.Phase is assigned, and the
 * setup and waiting steps that switch phase also run the new phase's tick within the same update.
 * The sequence ends at PublishEscapeHandoff, which switches to Escaped, hides the body and starts
 * the getaway, after which Escaped steps the escape on each update.
 */
using System;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Ridley;

public sealed partial class CeresRidleyPhase
{
    /// <summary>
    /// Used only for ToString.
    /// </summary>
    private readonly string _name;
    /// <summary>
    /// The step for this phase. It receives one bundled turn, so every phase has the same
    /// signature.
    /// </summary>
    private readonly Action<CeresRidleyPhaseTurn> _run;

    private CeresRidleyPhase(
        string name,
        Action<CeresRidleyPhaseTurn> run)
    {
        _name = name;
        _run = run;
    }

    /// <summary>
    /// Compares by identity, which relies on each phase being the single shared instance held by
    /// its static property.
    /// </summary>
    internal bool HandsTheRoomToTheEscape =>
        ReferenceEquals(this, Escaped);

    /// <summary>
    /// Climbs until the height test in RunLiftoffAccelerating hands over to LiftoffDecelerating.
    /// </summary>
    public static CeresRidleyPhase LiftoffAccelerating { get; } =
        new("LiftoffAccelerating", turn =>
        {
            RunLiftoffAccelerating(turn.Place, turn.State);
        });

    internal static CeresRidleyPhase LiftoffDecelerating { get; } =
        new("LiftoffDecelerating", turn =>
        {
            CeresRidleyFlight.TickCeresRidleyLiftoffDecelerating(turn.Place, turn.State);
        });

    public static CeresRidleyPhase Hovering { get; } =
        new("Hovering", turn =>
        {
            turn.Ridley.Flight.TickCeresRidleyHover(turn.Place, turn.State, turn.Samus);
        });

    public static CeresRidleyPhase FireballMoveToPosition { get; } =
        new("FireballMoveToPosition", turn =>
        {
            turn.Ridley.Flight.TickCeresRidleyFireballMove(turn.Place, turn.State);
        });

    public static CeresRidleyPhase FireballShooting { get; } =
        new("FireballShooting", turn =>
        {
            turn.Ridley.Flight.TickCeresRidleyFireballShooting(turn.Place, turn.State);
        });

    public static CeresRidleyPhase LungeSetup { get; } =
        new("LungeSetup", turn =>
        {
            RunLungeSetup(turn.Place, turn.State, turn.Samus);
        });

    internal static CeresRidleyPhase LungeMain { get; } =
        new("LungeMain", turn =>
        {
            CeresRidleyFlight.TickCeresRidleyLunge(turn.Place, turn.State, turn.Samus);
        });

    public static CeresRidleyPhase SwoopSetup { get; } =
        new("SwoopSetup", turn =>
        {
            RunSwoopSetup(turn.Place, turn.State);
        });

    internal static CeresRidleyPhase SwoopMoveToPosition { get; } =
        new("SwoopMoveToPosition", turn =>
        {
            CeresRidleyFlight.TickCeresRidleySwoopMoveToPosition(turn.Place, turn.State);
        });

    /// <summary>
    /// The swoop runs through four stages: diving aimed down, sweeping aimed left, climbing, and a
    /// faster final climb.
    /// </summary>
    public static CeresRidleyPhase SwoopDescendingAimingDown { get; } =
        new("SwoopDescendingAimingDown", turn =>
        {
            RunSwoopDescendingAimingDown(turn.State);
        });

    internal static CeresRidleyPhase SwoopDescendingAimingLeft { get; } =
        new("SwoopDescendingAimingLeft", turn =>
        {
            RunSwoopDescendingAimingLeft(turn.State);
        });

    internal static CeresRidleyPhase SwoopAscendingAimingUp { get; } =
        new("SwoopAscendingAimingUp", turn =>
        {
            RunSwoopAscendingAimingUp(turn.State);
        });

    internal static CeresRidleyPhase SwoopAscendingAimingUpFaster { get; } =
        new("SwoopAscendingAimingUpFaster", turn =>
        {
            RunSwoopAscendingAimingUpFaster(turn.State);
        });

    public static CeresRidleyPhase FakeRetreatMoveToPosition { get; } =
        new("FakeRetreatMoveToPosition", turn =>
        {
            CeresRidleyFlight.TickCeresRidleyFakeRetreatMoveToPosition(turn.Place, turn.State);
        });

    public static CeresRidleyPhase FakeRetreatRising { get; } =
        new("FakeRetreatRising", turn =>
        {
            CeresRidleyFlight.TickCeresRidleyFakeRetreatRising(turn.Place, turn.State);
        });

    public static CeresRidleyPhase WaitBeforeRetrievingBaby { get; } =
        new("WaitBeforeRetrievingBaby", turn =>
        {
            RunWaitBeforeRetrievingBaby(turn.Place, turn.State);
        });

    internal static CeresRidleyPhase RetrieveBaby { get; } =
        new("RetrieveBaby", turn =>
        {
            CeresRidleyFlight.TickCeresRidleyRetrieveBaby(turn.Place, turn.State);
        });

    public static CeresRidleyPhase RealRetreatRising { get; } =
        new("RealRetreatRising", turn =>
        {
            turn.Ridley.Flight.TickCeresRidleyRetreat(turn.Place, turn.State);
        });

    public static CeresRidleyPhase RetreatDelay { get; } =
        new("RetreatDelay", turn =>
        {
            turn.Ridley.Flight.TickCeresRidleyRetreatDelay(turn.State);
        });

    public static CeresRidleyPhase PublishEscapeHandoff { get; } =
        new("PublishEscapeHandoff", turn =>
        {
            RunPublishEscapeHandoff(turn.Ridley, turn.Place, turn.State);
        });

    /// <summary>
    /// The final phase: each update passes the frame counter and the warning state to the escape's
    /// step.
    /// </summary>
    internal static CeresRidleyPhase Escaped { get; } =
        new("Escaped", turn =>
        {
            turn.Ridley.Escape.RunRidleysStep(turn.Place.FrameCounter, turn.State.Warning);
        });

    internal void Run(
        CeresRidleyBehavior ridley,
        RoomEnemyPlace place,
        CeresRidleyState state,
        SamusState samus)
    {
        // A new turn is built on every call and is not kept after the step returns.
        _run(new CeresRidleyPhaseTurn(ridley, place, state, samus));
    }

    private static void RunLiftoffAccelerating(
        RoomEnemyPlace place,
        CeresRidleyState state)
    {
        // The Y velocity drops by LiftoffClimbStep on every update of this phase, so the change
        // builds up until the switch.
        state.Flight.Velocity = state.Flight.Velocity.WithY(
                state.Flight.Velocity.Y - CeresRidleyFlightDefinitions.LiftoffClimbStep);

        // Switches at a signed Y of 111 or less; at 112 it keeps accelerating. The decelerating
        // tick runs at once, so the switch costs no update.
        if (RidleyFlight.SignedPlace(place).Y < 112)
        {
            state.Phase = LiftoffDecelerating;
            CeresRidleyFlight.TickCeresRidleyLiftoffDecelerating(place, state);
        }
    }

    private static void RunLungeSetup(
        RoomEnemyPlace place,
        CeresRidleyState state,
        SamusState samus)
    {
        // The animation, phase and timer are all set before the first lunge tick, so that tick
        // already sees the full LungeUpdates timer.
        RidleyFlight.StartAnimation(state.Flight, place, RidleyAnimations.CeresLunge);
        state.Phase = LungeMain;
        state.PhaseTimer.LastFor(CeresRidleyFlightDefinitions.LungeUpdates);
        CeresRidleyFlight.TickCeresRidleyLunge(place, state, samus);
    }

    private static void RunSwoopSetup(
        RoomEnemyPlace place,
        CeresRidleyState state)
    {
        state.Phase = SwoopMoveToPosition;
        // Gives the move to the swoop start 11 updates.
        state.PhaseTimer.LastFor(11);
        // The heading starts from zero for each swoop. The idle tail whip stays off until the
        // final climb re-enables it.
        state.Flight.SwoopHeading = RotationAngle.Zero;
        state.Tail.IdleWhipEnabled = false;
        CeresRidleyFlight.TickCeresRidleySwoopMoveToPosition(place, state);
    }

    private static void RunSwoopDescendingAimingDown(
        CeresRidleyState state)
    {
        // The helper is given the next stage, SwoopDescendingAimingLeft, and a count of 37,
        // together with the dive turn, aim and speed.
        CeresRidleyFlight.TickCeresRidleySwoopPhase(
                state,
                CeresRidleyFlightDefinitions.SwoopDiveTurn,
                CeresRidleyFlightDefinitions.SwoopDiveAim,
                CeresRidleyFlightDefinitions.SwoopSpeed,
                SwoopDescendingAimingLeft,
                37);
    }

    private static void RunSwoopDescendingAimingLeft(CeresRidleyState state)
    {
        CeresRidleyFlight.TickCeresRidleySwoopPhase(
                state,
                CeresRidleyFlightDefinitions.SwoopSweepTurn,
                CeresRidleyFlightDefinitions.SwoopSweepAim,
                CeresRidleyFlightDefinitions.SwoopSpeed,
                SwoopAscendingAimingUp,
                29);

        // Checked after the helper returns, so the whip is given once the helper has moved the
        // phase on to SwoopAscendingAimingUp.
        if (ReferenceEquals(state.Phase, SwoopAscendingAimingUp))
        {
            state.Tail.Whip.Give();
        }
    }

    private static void RunSwoopAscendingAimingUp(CeresRidleyState state)
    {
        // The climb aim is the negation of SwoopClimbTarget, measured from zero. It uses a count
        // of 2 before the faster stage.
        CeresRidleyFlight.TickCeresRidleySwoopPhase(
                state,
                CeresRidleyFlightDefinitions.SwoopClimbTurn,
                RotationAngle.Zero - RidleyFlightDefinitions.SwoopClimbTarget,
                CeresRidleyFlightDefinitions.SwoopSpeed,
                SwoopAscendingAimingUpFaster,
                2);
    }

    private static void RunSwoopAscendingAimingUpFaster(CeresRidleyState state)
    {
        // The final stage steers the velocity directly rather than through the swoop-phase helper,
        // and it ends on its own phase timer.
        RidleyFlight.UpdateSwoopVelocity(
                state.Flight,
                CeresRidleyFlightDefinitions.SwoopFinalClimbTurn,
                RotationAngle.Zero - RidleyFlightDefinitions.SwoopClimbTarget,
                CeresRidleyFlightDefinitions.SwoopSpeed);

        if (state.PhaseTimer.StepRunsOut())
        {
            // Returns to hovering and turns the idle whip back on, undoing the change made in
            // RunSwoopSetup.
            CeresRidleyFlight.BeginHover(state);
            state.Tail.IdleWhipEnabled = true;
        }
    }

    private static void RunWaitBeforeRetrievingBaby(
        RoomEnemyPlace place,
        CeresRidleyState state)
    {
        // Holds until the phase timer runs out. It then starts the retrieve animation, switches
        // phase, and ticks the retrieval in the same update.
        if (state.PhaseTimer.StepRunsOut())
        {
            RidleyFlight.StartAnimation(state.Flight, place, RidleyAnimations.RetrieveBabyMetroid);
            state.Phase = RetrieveBaby;
            CeresRidleyFlight.TickCeresRidleyRetrieveBaby(place, state);
        }
    }

    private static void RunPublishEscapeHandoff(
        CeresRidleyBehavior ridley,
        RoomEnemyPlace place,
        CeresRidleyState state)
    {
        // Escaped is set first, so this handoff runs only once. Adding Hidden keeps the other
        // presence flags, and it makes ResolveCeresRidleyProjectileHits return 0 from then on.
        state.Phase = Escaped;
        place.Presence = place.Presence.With(EnemyPresence.Hidden);
        ridley.Escape.BeginGetaway();
    }

    /// <summary>
    /// Returns the phase name given at construction.
    /// </summary>
    public override string ToString() => _name;
}
