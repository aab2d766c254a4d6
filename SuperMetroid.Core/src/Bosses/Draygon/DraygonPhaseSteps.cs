/*
 * Maps each Draygon phase to a step object whose Run hands one update to the matching routine,
 * mostly on the intro, swoop, grab, goop or death component of update.Draygon. Every step class is
 * private, so code outside this class gets steps only through the factory methods. Steps without
 * parameters are single shared instances, while swoop and goop steps are built fresh per call and
 * carry a swoop path or an exit step that their Run passes along. Each step names its DraygonPhase
 * through its base constructor and keeps no per-update data.
 */
using SuperMetroid.Core;

namespace SuperMetroid.Core.Bosses.Draygon;

/// <summary>Factories for the Draygon phase steps.</summary>
internal static partial class DraygonPhaseSteps
{
    /// <summary>
    /// Each parameterless factory returns the same cached object on every call, so two results for
    /// one phase are equal by reference and a transition allocates nothing.
    /// </summary>
    internal static DraygonPhaseStep IntroInitialDelay() => IntroInitialDelayStep.Instance;

    internal static DraygonPhaseStep IntroDance() => IntroDanceStep.Instance;

    /// <summary>
    /// Unlike LeftSwoopSetup, the right-side setup takes no swoop path, and its routine receives
    /// only state, Samus and the frame counter.
    /// </summary>
    internal static DraygonPhaseStep RightSwoopSetup() => RightSwoopSetupStep.Instance;

    internal static DraygonPhaseStep TryGrabSamus() => TryGrabSamusStep.Instance;

    internal static DraygonPhaseStep RepelGrapple() => RepelGrappleStep.Instance;

    internal static DraygonPhaseStep CarrySamus() => CarrySamusStep.Instance;

    internal static DraygonPhaseStep FlailWithSamus() => FlailWithSamusStep.Instance;

    internal static DraygonPhaseStep BeginTailWhipWithSamus() => BeginTailWhipWithSamusStep.Instance;

    internal static DraygonPhaseStep TailWhipWithSamus() => TailWhipWithSamusStep.Instance;

    internal static DraygonPhaseStep FinalTailWhips() => FinalTailWhipsStep.Instance;

    internal static DraygonPhaseStep FinalTailWhipsWait() => FinalTailWhipsWaitStep.Instance;

    internal static DraygonPhaseStep ReleaseSamus() => ReleaseSamusStep.Instance;

    internal static DraygonPhaseStep FlyStraightUp() => FlyStraightUpStep.Instance;

    internal static DraygonPhaseStep Dying() => DyingStep.Instance;

    internal static DraygonPhaseStep DyingWaitForEvirs() => DyingWaitForEvirsStep.Instance;

    internal static DraygonPhaseStep DyingFinish() => DyingFinishStep.Instance;

    /// <summary>
    /// Each call allocates a new step bound to the given path, so steps for different paths are
    /// distinct objects even when they report the same phase.
    /// </summary>
    internal static DraygonPhaseStep LeftSwoopSetup(DraygonSwoopPath path) => new LeftSwoopSetupStep(path);

    internal static DraygonPhaseStep SwoopDescending(DraygonSwoopPath path) => new SwoopDescendingStep(path);

    internal static DraygonPhaseStep SwoopApex(DraygonSwoopPath path) => new SwoopApexStep(path);

    internal static DraygonPhaseStep SwoopAscending(DraygonSwoopPath path) => new SwoopAscendingStep(path);

    /// <summary>
    /// Each goop factory wraps the exit step the caller supplies, so one goop phase can lead on to
    /// different follow-up steps. The exit is passed to the base constructor as given and later
    /// forwarded unchanged to the goop routines.
    /// </summary>
    internal static DraygonPhaseStep GoopSetup(DraygonPhaseStep exit) => new GoopSetupStep(exit);

    internal static DraygonPhaseStep GoopApproach(DraygonPhaseStep exit) => new GoopApproachStep(exit);

    internal static DraygonPhaseStep GoopTail(DraygonPhaseStep exit) => new GoopTailStep(exit);

    internal static DraygonPhaseStep GoopRecovery(DraygonPhaseStep exit) => new GoopRecoveryStep(exit);

    [StateGraph]
    private sealed partial class IntroInitialDelayStep : DraygonPhaseStep
    {
        /// <summary>
        /// Built once by the static initializer and shared by every caller, so anything stored in a
        /// field here would be shared across all updates.
        /// </summary>
        internal static IntroInitialDelayStep Instance { get; } = new();

        /// <summary>
        /// Private, so Instance stays the only object of this type; the base call fixes the phase
        /// this step reports.
        /// </summary>
        private IntroInitialDelayStep()
            : base(DraygonPhase.IntroInitialDelay)
        {
        }

        /// <summary>
        /// The step decides nothing itself: all behavior for this phase lives in the intro
        /// component's routine, which gets state, Samus and the frame counter.
        /// </summary>
        internal override void Run(DraygonPhaseUpdate update) =>
            update.Draygon.Intro.RunDraygonIntroInitialDelay(update.State, update.Samus, update.FrameCounter);
    }

    [StateGraph]
    private sealed partial class IntroDanceStep : DraygonPhaseStep
    {
        internal static IntroDanceStep Instance { get; } = new();

        private IntroDanceStep()
            : base(DraygonPhase.IntroDance)
        {
        }

        internal override void Run(DraygonPhaseUpdate update) =>
            update.Draygon.Intro.RunDraygonIntroDance(update.State, update.Samus, update.FrameCounter);
    }

    [StateGraph]
    private sealed partial class RightSwoopSetupStep : DraygonPhaseStep
    {
        internal static RightSwoopSetupStep Instance { get; } = new();

        /// <summary>
        /// Reports the same SwoopSetup phase as LeftSwoopSetupStep, so the phase value alone does
        /// not tell which side is being set up; only the step type does.
        /// </summary>
        private RightSwoopSetupStep()
            : base(DraygonPhase.SwoopSetup)
        {
        }

        internal override void Run(DraygonPhaseUpdate update) =>
            update.Draygon.Swoops.SetupDraygonRightSwoop(update.State, update.Samus, update.FrameCounter);
    }

    [StateGraph]
    private sealed partial class TryGrabSamusStep : DraygonPhaseStep
    {
        internal static TryGrabSamusStep Instance { get; } = new();

        private TryGrabSamusStep()
            : base(DraygonPhase.TryGrabSamus)
        {
        }

        /// <summary>
        /// The chase routine is the only grab routine here that is given the frame counter.
        /// </summary>
        internal override void Run(DraygonPhaseUpdate update) =>
            update.Draygon.Grab.ChaseAndTryToGrabSamus(update.State, update.Samus, update.FrameCounter);
    }

    [StateGraph]
    private sealed partial class RepelGrappleStep : DraygonPhaseStep
    {
        internal static RepelGrappleStep Instance { get; } = new();

        private RepelGrappleStep()
            : base(DraygonPhase.RepelGrapple)
        {
        }

        /// <summary>
        /// Calls the static DraygonGrab routine instead of the grab component on update.Draygon,
        /// and passes only state and Samus.
        /// </summary>
        internal override void Run(DraygonPhaseUpdate update) =>
            DraygonGrab.RepelDraygonWithGrapple(update.State, update.Samus);
    }

    [StateGraph]
    private sealed partial class CarrySamusStep : DraygonPhaseStep
    {
        internal static CarrySamusStep Instance { get; } = new();

        private CarrySamusStep()
            : base(DraygonPhase.CarrySamus)
        {
        }

        /// <summary>
        /// From this step through ReleaseSamusStep, each grab step passes state and Samus but no
        /// frame counter.
        /// </summary>
        internal override void Run(DraygonPhaseUpdate update) =>
            update.Draygon.Grab.CarrySamusToDraygonSpiral(update.State, update.Samus);
    }

    [StateGraph]
    private sealed partial class FlailWithSamusStep : DraygonPhaseStep
    {
        internal static FlailWithSamusStep Instance { get; } = new();

        private FlailWithSamusStep()
            : base(DraygonPhase.FlailWithSamus)
        {
        }

        /// <summary>
        /// The flailing phase runs the routine that carries Samus inside the spiral, while the
        /// previous step's routine carries her to it.
        /// </summary>
        internal override void Run(DraygonPhaseUpdate update) =>
            update.Draygon.Grab.CarrySamusInDraygonSpiral(update.State, update.Samus);
    }

    [StateGraph]
    private sealed partial class BeginTailWhipWithSamusStep : DraygonPhaseStep
    {
        internal static BeginTailWhipWithSamusStep Instance { get; } = new();

        private BeginTailWhipWithSamusStep()
            : base(DraygonPhase.BeginTailWhipWithSamus)
        {
        }

        internal override void Run(DraygonPhaseUpdate update) =>
            update.Draygon.Grab.BeginDraygonTailWhip(update.State, update.Samus);
    }

    [StateGraph]
    private sealed partial class TailWhipWithSamusStep : DraygonPhaseStep
    {
        internal static TailWhipWithSamusStep Instance { get; } = new();

        private TailWhipWithSamusStep()
            : base(DraygonPhase.TailWhipWithSamus)
        {
        }

        internal override void Run(DraygonPhaseUpdate update) =>
            update.Draygon.Grab.RunDraygonTailWhip(update.State, update.Samus);
    }

    [StateGraph]
    private sealed partial class FinalTailWhipsStep : DraygonPhaseStep
    {
        internal static FinalTailWhipsStep Instance { get; } = new();

        private FinalTailWhipsStep()
            : base(DraygonPhase.FinalTailWhips)
        {
        }

        /// <summary>
        /// Pairs with FinalTailWhipsWaitStep: this step calls the begin routine and that one the
        /// wait routine, each under its own phase.
        /// </summary>
        internal override void Run(DraygonPhaseUpdate update) =>
            update.Draygon.Grab.BeginDraygonFinalTailWhips(update.State, update.Samus);
    }

    [StateGraph]
    private sealed partial class FinalTailWhipsWaitStep : DraygonPhaseStep
    {
        internal static FinalTailWhipsWaitStep Instance { get; } = new();

        private FinalTailWhipsWaitStep()
            : base(DraygonPhase.FinalTailWhipsWait)
        {
        }

        internal override void Run(DraygonPhaseUpdate update) =>
            update.Draygon.Grab.WaitForDraygonFinalTailWhips(update.State, update.Samus);
    }

    [StateGraph]
    private sealed partial class ReleaseSamusStep : DraygonPhaseStep
    {
        internal static ReleaseSamusStep Instance { get; } = new();

        private ReleaseSamusStep()
            : base(DraygonPhase.ReleaseSamus)
        {
        }

        internal override void Run(DraygonPhaseUpdate update) =>
            update.Draygon.Grab.ReleaseSamusFromDraygon(update.State, update.Samus);
    }

    [StateGraph]
    private sealed partial class FlyStraightUpStep : DraygonPhaseStep
    {
        internal static FlyStraightUpStep Instance { get; } = new();

        private FlyStraightUpStep()
            : base(DraygonPhase.FlyStraightUp)
        {
        }

        /// <summary>
        /// Apart from the right swoop setup, this is the only singleton step that calls into the
        /// swoop component.
        /// </summary>
        internal override void Run(DraygonPhaseUpdate update) =>
            update.Draygon.Swoops.FlyDraygonStraightUp(update.State, update.Samus, update.FrameCounter);
    }

    [StateGraph]
    private sealed partial class DyingStep : DraygonPhaseStep
    {
        internal static DyingStep Instance { get; } = new();

        private DyingStep()
            : base(DraygonPhase.Dying)
        {
        }

        /// <summary>
        /// The first death step passes only state, so neither Samus nor the frame counter reaches
        /// the drift routine.
        /// </summary>
        internal override void Run(DraygonPhaseUpdate update) =>
            update.Draygon.Death.DriftDyingDraygonToBurialPoint(update.State);
    }

    [StateGraph]
    private sealed partial class DyingWaitForEvirsStep : DraygonPhaseStep
    {
        internal static DyingWaitForEvirsStep Instance { get; } = new();

        private DyingWaitForEvirsStep()
            : base(DraygonPhase.DyingWaitForEvirs)
        {
        }

        /// <summary>
        /// Passes the frame counter but not Samus.
        /// </summary>
        internal override void Run(DraygonPhaseUpdate update) =>
            update.Draygon.Death.WaitForDraygonBurialEvirs(update.State, update.FrameCounter);
    }

    [StateGraph]
    private sealed partial class DyingFinishStep : DraygonPhaseStep
    {
        internal static DyingFinishStep Instance { get; } = new();

        private DyingFinishStep()
            : base(DraygonPhase.DyingFinish)
        {
        }

        /// <summary>
        /// Unlike the two earlier death steps, this one also hands Samus to its routine, after the
        /// frame counter.
        /// </summary>
        internal override void Run(DraygonPhaseUpdate update) =>
            update.Draygon.Death.SinkDraygonBelowTheRoom(update.State, update.FrameCounter, update.Samus);
    }

    [StateGraph]
    private sealed partial class LeftSwoopSetupStep : DraygonSwoopStep
    {
        /// <summary>
        /// The constructor is public, but the class is private, so objects still come only from
        /// LeftSwoopSetup; the path goes to the base and is read back as Path.
        /// </summary>
        public LeftSwoopSetupStep(DraygonSwoopPath path)
            : base(DraygonPhase.SwoopSetup, path)
        {
        }

        internal override void Run(DraygonPhaseUpdate update) =>
            update.Draygon.Swoops.SetupDraygonLeftSwoop(update.State, update.Samus, update.FrameCounter, Path);
    }

    [StateGraph]
    private sealed partial class SwoopDescendingStep : DraygonSwoopStep
    {
        public SwoopDescendingStep(DraygonSwoopPath path)
            : base(DraygonPhase.SwoopDescending, path)
        {
        }

        /// <summary>
        /// The side is worked out from state on every Run instead of being stored in the step, so
        /// one step object follows whatever side the state holds at that moment.
        /// </summary>
        internal override void Run(DraygonPhaseUpdate update) =>
            update.Draygon.Swoops.DescendDraygonSwoop(
                update.State,
                update.Samus,
                update.FrameCounter,
                DraygonBehavior.SwoopSideOf(update.State),
                Path);
    }

    [StateGraph]
    private sealed partial class SwoopApexStep : DraygonSwoopStep
    {
        public SwoopApexStep(DraygonSwoopPath path)
            : base(DraygonPhase.SwoopApex, path)
        {
        }

        /// <summary>
        /// The apex routine gets the stored path but no side argument, unlike the descending and
        /// ascending steps.
        /// </summary>
        internal override void Run(DraygonPhaseUpdate update) =>
            update.Draygon.Swoops.CrossDraygonSwoopApex(update.State, update.Samus, update.FrameCounter, Path);
    }

    [StateGraph]
    private sealed partial class SwoopAscendingStep : DraygonSwoopStep
    {
        public SwoopAscendingStep(DraygonSwoopPath path)
            : base(DraygonPhase.SwoopAscending, path)
        {
        }

        /// <summary>
        /// Mirrors the descending step: the side is taken from the current state on each call, plus
        /// the path stored at construction.
        /// </summary>
        internal override void Run(DraygonPhaseUpdate update) =>
            update.Draygon.Swoops.AscendDraygonSwoop(
                update.State,
                update.Samus,
                update.FrameCounter,
                DraygonBehavior.SwoopSideOf(update.State),
                Path);
    }

    [StateGraph]
    private sealed partial class GoopSetupStep : DraygonGoopStep
    {
        /// <summary>
        /// As with the swoop steps, the public constructor can only be reached through the
        /// GoopSetup factory, since the class itself is private.
        /// </summary>
        public GoopSetupStep(DraygonPhaseStep exit)
            : base(DraygonPhase.GoopSetup, exit)
        {
        }

        /// <summary>
        /// Pass direction is read from the state at each Run, not captured when the step is built,
        /// so a shared step follows later changes to it.
        /// </summary>
        internal override void Run(DraygonPhaseUpdate update) =>
            update.Draygon.Goop.SetupDraygonGoopPass(update.State, update.State.PassDirection, update.Samus, update.FrameCounter, Exit);
    }

    [StateGraph]
    private sealed partial class GoopApproachStep : DraygonGoopStep
    {
        public GoopApproachStep(DraygonPhaseStep exit)
            : base(DraygonPhase.GoopApproach, exit)
        {
        }

        /// <summary>
        /// The approach routine is the only goop routine here that is not given the pass direction.
        /// </summary>
        internal override void Run(DraygonPhaseUpdate update) =>
            update.Draygon.Goop.ApproachSamusForDraygonGoop(update.State, update.Samus, update.FrameCounter, Exit);
    }

    [StateGraph]
    private sealed partial class GoopTailStep : DraygonGoopStep
    {
        public GoopTailStep(DraygonPhaseStep exit)
            : base(DraygonPhase.GoopTail, exit)
        {
        }

        /// <summary>
        /// Same argument order as the setup call: state, pass direction, Samus, frame counter, then
        /// the exit step.
        /// </summary>
        internal override void Run(DraygonPhaseUpdate update) =>
            update.Draygon.Goop.FireDraygonGoop(
                update.State,
                update.State.PassDirection,
                update.Samus,
                update.FrameCounter,
                Exit);
    }

    [StateGraph]
    private sealed partial class GoopRecoveryStep : DraygonGoopStep
    {
        public GoopRecoveryStep(DraygonPhaseStep exit)
            : base(DraygonPhase.GoopRecovery, exit)
        {
        }

        /// <summary>
        /// Recovery passes no frame counter, only state, pass direction, Samus and the exit step
        /// given at construction.
        /// </summary>
        internal override void Run(DraygonPhaseUpdate update) =>
            update.Draygon.Goop.ExitDraygonGoopPass(update.State, update.State.PassDirection, update.Samus, Exit);
    }
}
