namespace SuperMetroid.Core.Animation;

// What happens before a clip with the same name is played again: `Stop` restarts it from the first frame, `Loop`
// continues from a given frame, and `Hold` leaves the clip untouched.
internal abstract partial record AnimationEnd
{
    /// <summary>
    /// Only the nested records can derive, so Stop, Loop and Hold are the only cases and Match
    /// reaches exactly one handler.
    /// </summary>
    private AnimationEnd()
    {
    }

    /// <summary>
    /// Stop and Hold carry no data, so one shared instance serves; a new Stop still equals it by
    /// record value.
    /// </summary>
    internal static AnimationEnd Stops { get; } = new Stop();

    internal static AnimationEnd Holds { get; } = new Hold();

    /// <summary>
    /// Play is by reference so handlers' changes reach the caller.
    /// </summary>
    internal abstract TResult Match<TPlay, TResult>(AnimationEndCases<TPlay, TResult> cases, ref TPlay play);

    internal sealed partial record Stop : AnimationEnd
    {
        internal override TResult Match<TPlay, TResult>(AnimationEndCases<TPlay, TResult> cases, ref TPlay play) =>
            Ensure.NotNull(cases, nameof(cases)).Stop.Invoke(this, ref play);
    }

    internal sealed partial record Loop : AnimationEnd
    {
        internal Loop(int phase)
        {
            Phase = Ensure.AtLeastZero(phase, nameof(phase));
        }

        internal int Phase { get; }

        internal override TResult Match<TPlay, TResult>(AnimationEndCases<TPlay, TResult> cases, ref TPlay play) =>
            Ensure.NotNull(cases, nameof(cases)).Loop.Invoke(this, ref play);
    }

    internal sealed partial record Hold : AnimationEnd
    {
        internal override TResult Match<TPlay, TResult>(AnimationEndCases<TPlay, TResult> cases, ref TPlay play) =>
            Ensure.NotNull(cases, nameof(cases)).Hold.Invoke(this, ref play);
    }
}

// One handler for each kind of end, each taking the case and the play state by reference.
internal sealed record AnimationEndCases<TPlay, TResult>(
    PlayCase<AnimationEnd.Stop, TPlay, TResult> Stop,
    PlayCase<AnimationEnd.Loop, TPlay, TResult> Loop,
    PlayCase<AnimationEnd.Hold, TPlay, TResult> Hold)
{
}
