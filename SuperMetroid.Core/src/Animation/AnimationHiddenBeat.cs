namespace SuperMetroid.Core.Animation;


/// <summary>A beat during which no frame is shown.</summary>
/// <typeparam name="TFrame">The frame type.</typeparam>
/// <typeparam name="TEvent">The event type.</typeparam>
/// <param name="Duration">The number of ticks the beat lasts.</param>
internal sealed partial record AnimationHiddenBeat<TFrame, TEvent>(int Duration)
    : IHidingAnimationBeat<TFrame, TEvent>, IUnpausedHidingAnimationBeat<TFrame, TEvent>
    where TFrame : struct
{
    /// <inheritdoc/>
    Nullable<TFrame> IAnimationBeat<TFrame, TEvent>.ShownFrame => null;

    /// <inheritdoc/>
    TResult IHidingAnimationBeat<TFrame, TEvent>.Match<TPlay, TResult>(
        HidingAnimationBeatCases<TFrame, TEvent, TPlay, TResult> cases, ref TPlay play)
        => Ensure.NotNull(cases).Hidden(this, ref play);

    /// <inheritdoc/>
    TResult IUnpausedHidingAnimationBeat<TFrame, TEvent>.Match<TPlay, TResult>(
        UnpausedHidingAnimationBeatCases<TFrame, TEvent, TPlay, TResult> cases, ref TPlay play)
        => Ensure.NotNull(cases).Hidden(this, ref play);
}
