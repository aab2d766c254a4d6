/*
 * Runs the escape countdown as a phase machine. A start request stores a duration and sets
 * Starting, and each Process call then dispatches on Phase through the PhaseUpdates table. The
 * phases run Starting, InitialDelay, CountingAtCentre, MovingIntoPlace and then InPlace, with the
 * time counting down from CountingAtCentre onward. During MovingIntoPlace the position slides from
 * the cleared point toward the settled corner. Process sets Expired once the remaining time hits
 * zero, unless the caller holds the time at one second. Readout and ScreenPlace expose the time
 * and the whole-pixel position for drawing.
 */
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Escape.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Escape;

public sealed partial class EscapeTimer : IStateGraphNode
{
    #region freezing

    /// <summary>
    /// Holds the duration from RequestStart until Start reads it. Clear sets it back to zero.
    /// </summary>
    private int _pendingDuration;
    /// <summary>
    /// Measures both the InitialDelay and the CountingAtCentre waits. It begins ended, and Clear
    /// does not reset it.
    /// </summary>
    private UpdateCountdown _delay = UpdateCountdown.Ended();

    public EscapeTimer()
    {
    }

    /// <summary>
    /// The instance is reported to the reader before any field is read. The five fields are then
    /// read in the same order the write method emits them.
    /// </summary>
    [SetsRequiredMembers]
    private EscapeTimer(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(5);
        __reader.Field(__StateField_SuperMetroid_Core_Escape_EscapeTimer_0);
        _pendingDuration = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_Core_Escape_EscapeTimer_1);
        _delay = __reader.Read<UpdateCountdown>();
        __reader.Field(__StateField_SuperMetroid_Core_Escape_EscapeTimer_2);
        Phase = __reader.ReadEnum<EscapeTimerPhase>();
        __reader.Field(__StateField_SuperMetroid_Core_Escape_EscapeTimer_3);
        RemainingCentiseconds = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_Core_Escape_EscapeTimer_4);
        Position = __reader.Read<FixedVector<ScreenPixels>>();
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Escape_EscapeTimer(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Escape_EscapeTimer(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Escape_EscapeTimer(IStateGraphWriter __writer)
    {
        __writer.Fields(5);
        __writer.Field(__StateField_SuperMetroid_Core_Escape_EscapeTimer_0);
        __writer.WriteScalar<int>(_pendingDuration);
        __writer.Field(__StateField_SuperMetroid_Core_Escape_EscapeTimer_1);
        __writer.Write(_delay);
        __writer.Field(__StateField_SuperMetroid_Core_Escape_EscapeTimer_2);
        __writer.WriteEnum<EscapeTimerPhase>(Phase);
        __writer.Field(__StateField_SuperMetroid_Core_Escape_EscapeTimer_3);
        __writer.WriteScalar<int>(RemainingCentiseconds);
        __writer.Field(__StateField_SuperMetroid_Core_Escape_EscapeTimer_4);
        __writer.WriteValue<FixedVector<ScreenPixels>>(Position);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Escape_EscapeTimer(IStateGraphVisitor __visitor)
    {
        // Only _delay is visited as a child node. The other fields are scalars, an enum or a
        // value.
        __visitor.Child(__StateField_SuperMetroid_Core_Escape_EscapeTimer_1, _delay);
    }

    private void __StateVisit_SuperMetroid_Core_Escape_EscapeTimer(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Escape_EscapeTimer(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(EscapeTimer)))
        {
            return;
        }
        StateGraphName __stateOwnName = new StateGraphName("SuperMetroid.Core.Escape.EscapeTimer");
        __registry.Node<EscapeTimer>(
            __stateOwnName,
            (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Escape_EscapeTimer(__writer),
            (__reader) => new EscapeTimer(__reader, default),
            (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Escape_EscapeTimer(__visitor),
            null);
        __registry.Enum<EscapeTimerPhase>(new StateGraphName("SuperMetroid.Core.Escape.EscapeTimerPhase"), false);
        FixedVector<ScreenPixels>.__StateRegister(__registry);
        __registry.Enum<EscapeTimerPhase>(new StateGraphName("SuperMetroid.Core.Escape.EscapeTimerPhase"), false);
        IdentityTable<EscapeTimerPhase, Func<EscapeTimer, int, bool>>.__StateRegister(__registry);
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Escape_EscapeTimer_0 = new StateGraphField("SuperMetroid.Core.Escape.EscapeTimer", "_pendingDuration");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Escape_EscapeTimer_1 = new StateGraphField("SuperMetroid.Core.Escape.EscapeTimer", "_delay");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Escape_EscapeTimer_2 = new StateGraphField("SuperMetroid.Core.Escape.EscapeTimer", "Phase");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Escape_EscapeTimer_3 = new StateGraphField("SuperMetroid.Core.Escape.EscapeTimer", "RemainingCentiseconds");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Escape_EscapeTimer_4 = new StateGraphField("SuperMetroid.Core.Escape.EscapeTimer", "Position");
    #endregion
    /// <summary>
    /// Built on first use through PhaseUpdates and shared by every timer.
    /// </summary>
    private static IdentityTable<EscapeTimerPhase, Func<EscapeTimer, int, bool>>? _phaseUpdates;

    /// <summary>
    /// Each function takes the timer and the frame counter and returns true when the time has run
    /// out. Inactive, StoppedAtTimeUp and Expired return false without touching the timer, so in
    /// those phases Process changes nothing through this table.
    /// </summary>
    private static IdentityTable<EscapeTimerPhase, Func<EscapeTimer, int, bool>> PhaseUpdates => _phaseUpdates ??= new(new Dictionary<EscapeTimerPhase, Func<EscapeTimer, int, bool>>
    {
        [EscapeTimerPhase.Inactive] = static (_, _) => false,
        [EscapeTimerPhase.StoppedAtTimeUp] = static (_, _) => false,
        [EscapeTimerPhase.Expired] = static (_, _) => false,
        [EscapeTimerPhase.Starting] = static (timer, _) => timer.Start(),
        [EscapeTimerPhase.InitialDelay] = static (timer, _) => timer.ProcessInitialDelay(),
        [EscapeTimerPhase.CountingAtCentre] = static (timer, frameCounter) => timer.ProcessCentreDelay(frameCounter),
        [EscapeTimerPhase.MovingIntoPlace] = static (timer, frameCounter) => timer.ProcessMovement(frameCounter),
        [EscapeTimerPhase.InPlace] = static (timer, frameCounter) => timer.CountDown(frameCounter),
    }
);

    public EscapeTimerPhase Phase { get; private set; }
    /// <summary>
    /// Active means the phase is outside the set listed as inactive in the phase definitions.
    /// </summary>
    public bool IsActive => !EscapeTimerPhaseDefinitions.Inactive.Contains(Phase);
    internal int RemainingCentiseconds { get; set; }
    /// <summary>
    /// Rebuilt from RemainingCentiseconds on every read.
    /// </summary>
    public EscapeTimeReadout Readout => EscapeTimeReadout.Of(RemainingCentiseconds);
    internal FixedVector<ScreenPixels> Position { get; set; }
    /// <summary>
    /// Only the whole-pixel part of the fixed-point position.
    /// </summary>
    public Offset16<ScreenPixels> ScreenPlace => Position.Whole;
    public void RequestCeresStart() => RequestStart(EscapeTimerDefinitions.CeresDuration);
    public void RequestMotherBrainStart() => RequestStart(EscapeTimerDefinitions.MotherBrainDuration);

    /// <summary>
    /// Returns true only on the frame where the timer runs out and is not being held.
    /// </summary>
    public bool Process(int frameCounter, bool holdAtOneSecond)
    {
        bool timedOut = PhaseUpdates[Phase](this, frameCounter);
        // While held, any active, non-expired timer whose time is below 100 is raised back to 100,
        // and the call returns false even if the update reported a timeout. For example, 40 left
        // with holdAtOneSecond set becomes 100 and the phase does not change.
        if (holdAtOneSecond && IsActive && Phase != EscapeTimerPhase.Expired && RemainingCentiseconds < EscapeTimerDefinitions.TimeoutFloor)
        {
            RemainingCentiseconds = EscapeTimerDefinitions.TimeoutFloor;
            return false;
        }
        // The phase becomes Expired only on this path. After that its table entry returns false,
        // so the timeout is reported once.
        if (timedOut)
        {
            Phase = EscapeTimerPhase.Expired;
        }
        return timedOut;
    }

    /// <summary>
    /// Freezes the countdown, because this phase's table entry does nothing.
    /// </summary>
    public void StopAtTimeUp() => Phase = EscapeTimerPhase.StoppedAtTimeUp;

    internal void SetRemaining(int centiseconds)
    {
        // Keeps the time within 0 to LongestTime.
        RemainingCentiseconds = Ensure.BetweenInclusive(0, EscapeTimerDefinitions.LongestTime, centiseconds, nameof(centiseconds));
    }

    public void Clear()
    {
        // Puts the timer at the cleared point (128, 128). This is where the movement phase later
        // starts.
        Position = FixedVector<ScreenPixels>.FromWholePixels(Offset16<ScreenPixels>.Of(EscapeTimerDefinitions.ClearedPixel, EscapeTimerDefinitions.ClearedPixel));
        _pendingDuration = 0;
        RemainingCentiseconds = 0;
        Phase = EscapeTimerPhase.Inactive;
    }

    /// <summary>
    /// Only records the request. The real start happens in the next Process call, through Start.
    /// For example, RequestMotherBrainStart stores 18000.
    /// </summary>
    private void RequestStart(int duration)
    {
        _pendingDuration = duration;
        Phase = EscapeTimerPhase.Starting;
    }

    private bool Start()
    {
        // Copied before Clear, because Clear sets _pendingDuration to zero.
        int duration = _pendingDuration;
        Clear();
        SetRemaining(duration);
        Phase = EscapeTimerPhase.InitialDelay;
        _delay = UpdateCountdown.Lasting(EscapeTimerDefinitions.InitialDelayFrames);
        // The starting frame never counts down or times out.
        return false;
    }

    private bool ProcessInitialDelay()
    {
        // Nothing is counted during the 16-frame initial delay. When it ends, an 80-frame centre
        // count begins.
        if (_delay.StepEnds())
        {
            Phase = EscapeTimerPhase.CountingAtCentre;
            _delay = UpdateCountdown.Lasting(EscapeTimerDefinitions.CentreCountingFrames);
        }
        return false;
    }

    private bool ProcessCentreDelay(int frameCounter)
    {
        if (_delay.StepEnds())
        {
            Phase = EscapeTimerPhase.MovingIntoPlace;
        }
        // Counts down on every centre frame, including the one that switches to MovingIntoPlace.
        return CountDown(frameCounter);
    }

    /// <summary>
    /// Each call moves x right by 7/8 pixel and y up by 193/256 pixel, and clamps each axis at its
    /// target. Starting from (128, 128), x reaches 220 on the 106th call (105 steps leave it at
    /// 219.875). y passes 48 on the 107th call (106 steps leave it at about 48.09). InPlace is
    /// therefore set on the 107th call.
    /// </summary>
    private bool ProcessMovement(int frameCounter)
    {
        int settled = 0;
        SignedSixteenSixteen rightmost = SignedSixteenSixteen.FromWholePixels(EscapeTimerDefinitions.SettledX);
        SignedSixteenSixteen x = Position.X + EscapeTimerDefinitions.RightwardSpeed.ToSixteenSixteenDelta();
        // x counts as settled once it is at or past 220, so after clamping it stays settled on
        // every later call.
        if (!(x - rightmost).IsNegative)
        {
            settled++;
            x = rightmost;
        }
        SignedSixteenSixteen highest = SignedSixteenSixteen.FromWholePixels(EscapeTimerDefinitions.SettledY);
        SignedSixteenSixteen y = Position.Y - EscapeTimerDefinitions.UpwardSpeed.ToSixteenSixteenDelta();
        // y counts as settled only once it is strictly above the line, so landing exactly on 48
        // still takes one more step.
        if ((y - highest).IsNegative)
        {
            settled++;
            y = highest;
        }
        Position = new(x, y);
        // Only when both axes are clamped in the same call.
        if (settled == 2)
        {
            Phase = EscapeTimerPhase.InPlace;
        }
        return CountDown(frameCounter);
    }

    /// <summary>
    /// Removes this frame's cadence amount and stops at zero. It returns true on every call while
    /// the time is zero.
    /// </summary>
    private bool CountDown(int frameCounter)
    {
        RemainingCentiseconds = Math.Max(0, RemainingCentiseconds - EscapeTimerCadence.Centiseconds(frameCounter));
        return RemainingCentiseconds == 0;
    }
}
