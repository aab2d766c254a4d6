namespace SuperMetroid.Core.Enemies;

/// <summary>
/// An enemy's animation sequence timer: each shown frame is held for a count of room updates, after which the
/// instruction list advances.
/// </summary>
public sealed partial class EnemyAnimationClock : IStateGraphNode
{
    /// <summary>Room updates the current frame stays displayed.</summary>
    internal int Hold { get; set; }

    /// <summary>True on the one entry count at which the drawn frame changes (the interval's end).</summary>
    public bool ShowsNewFrame { get; internal set; }

    /// <summary>
    /// While set, the clock does not count down: the timer holds its value and shows no new frame.
    /// </summary>
    internal bool IsSuspended { get; set; }

    /// <summary>
    /// Suspending leaves Hold and IsStopped as they are, so after Resume the count goes on from the
    /// same value.
    /// </summary>
    internal void Suspend() => IsSuspended = true;

    internal void Resume() => IsSuspended = false;

    /// <summary>Hold 1: the frame is visible for 1/60 s and the list advances on the next entry.</summary>
    internal void Restart() => Run(1);

    /// <summary>Hold <paramref name="updates"/> as for a goto after a delay: once that many room updates have run the next becomes visible.</summary>
    internal void RestartAfter(int updates) => Run(updates);

    /// <summary>Hold 1, and the list advances on the next entry.</summary>
    internal void StepOnNextUpdate() => Run(1);

    /// <summary>Hold <paramref name="updates"/> on the current frame.</summary>
    internal void HoldFor(int updates) => Run(updates);

    /// <summary>Stop winding.</summary>
    internal void Stop() => IsStopped = true;

    /// <summary>
    /// A RET instruction: the clock stops winding and shows no new frame.
    /// </summary>
    internal void Halt()
    {
        // Stop leaves Hold unchanged. The next Run or Show sets a new hold.
        Stop();
        ShowsNewFrame = false;
    }

    private void Run(int hold)
    {
        // A hold is always at least 1, so a running clock gets at least one entry before it
        // expires. Any Run also restarts a stopped clock.
        Hold = Ensure.BetweenInclusive(1, int.MaxValue, hold, nameof(hold));
        IsStopped = false;
    }

    /// <summary>Add displayed frames to the current hold.</summary>
    internal void Extend(int updates) =>
        Hold = checked(Hold + Ensure.BetweenInclusive(1, int.MaxValue, updates, nameof(updates)));

    /// <summary>
    /// Counts one room update's entry. Returns true when a pre-existing hold ran out on this entry (the list
    /// advanced this update); a stopped or suspended clock shows no new frame and returns false.
    /// </summary>
    internal bool Expire()
    {
        // Hold is left untouched here, so pausing costs nothing from the remaining count.
        if (IsStopped || IsSuspended)
        {
            ShowsNewFrame = false;
            return false;
        }
        // A running clock at 0 means the last expiry was not followed by Show, Pause, a hold or
        // Stop.
        if (Hold == 0)
        {
            throw new InvalidOperationException("An enemy animation clock runs with no hold left: its owner did not show, pause or hold a frame, or stop the clock, when its last hold ran out.");
        }
        // Example: after Show(3), Expire returns false, false, then true on the third entry.
        // ShowsNewFrame is not cleared on the expiring entry; the caller is expected to set the
        // next hold.
        if (--Hold == 0)
        {
            return true;
        }
        // Clears the flag that Show raised, so a frame counts as new for only one entry.
        ShowsNewFrame = false;
        return false;
    }

    internal void Show(int duration)
    {
        Run(duration);
        ShowsNewFrame = true;
    }

    internal void ShowForGood()
    {
        // Shows this frame and stops the clock. The next Expire clears ShowsNewFrame and returns
        // false, so the frame stays up.
        Stop();
        ShowsNewFrame = true;
    }

    /// <summary>
    /// A PAUSE with a nonzero delay holds the list on its current frame for the delay.
    /// </summary>
    internal void Pause(int duration) => Run(duration);

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_EnemyAnimationClock(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Enemies_EnemyAnimationClock(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_EnemyAnimationClock(IStateGraphWriter __writer)
    {
        // The field order must match the reader constructor: Hold, ShowsNewFrame, IsStopped,
        // IsSuspended.
        __writer.Fields(4);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemyAnimationClock_0);
        __writer.WriteScalar<int>(Hold);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemyAnimationClock_1);
        __writer.WriteScalar<bool>(ShowsNewFrame);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemyAnimationClock_2);
        __writer.WriteScalar<bool>(IsStopped);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemyAnimationClock_3);
        __writer.WriteScalar<bool>(IsSuspended);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Enemies_EnemyAnimationClock(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_EnemyAnimationClock(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_EnemyAnimationClock(__visitor);
    }

    /// <summary>
    /// True while the clock is wound down: the frame holds until a new hold is set.
    /// </summary>
    public bool IsStopped { get; private set; } = true;

    public EnemyAnimationClock()
    {
    }

    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private EnemyAnimationClock(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // Registers the instance before its fields are read.
        __reader.Created(this);
        __reader.Fields(4);
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_EnemyAnimationClock_0);
        Hold = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_EnemyAnimationClock_1);
        ShowsNewFrame = __reader.ReadScalar<bool>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_EnemyAnimationClock_2);
        IsStopped = __reader.ReadScalar<bool>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_EnemyAnimationClock_3);
        IsSuspended = __reader.ReadScalar<bool>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(EnemyAnimationClock)))
        {
            return;
        }
        __registry.Node(new StateGraphName("SuperMetroid.Core.Enemies.EnemyAnimationClock"),
            static (IStateGraphWriter __writer, EnemyAnimationClock __value) => {
        __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_EnemyAnimationClock(__writer); },
            static (IStateGraphReader __reader) => {
        return new EnemyAnimationClock(__reader, default); },
            static (EnemyAnimationClock __value, IStateGraphVisitor __visitor) => {
        __value.__StateVisit_SuperMetroid_Core_Enemies_EnemyAnimationClock(__visitor); });
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemyAnimationClock_0 =
        new StateGraphField("SuperMetroid.Core.Enemies.EnemyAnimationClock", "Hold");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemyAnimationClock_1 =
        new StateGraphField("SuperMetroid.Core.Enemies.EnemyAnimationClock", "ShowsNewFrame");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemyAnimationClock_2 =
        new StateGraphField("SuperMetroid.Core.Enemies.EnemyAnimationClock", "IsStopped");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemyAnimationClock_3 =
        new StateGraphField("SuperMetroid.Core.Enemies.EnemyAnimationClock", "IsSuspended");
}
