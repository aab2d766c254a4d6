using SuperMetroid.Core;

namespace SuperMetroid.Core.Animation;

/// <summary>
/// One case per beat kind, both sharing the same play state and result type.
/// </summary>
internal sealed partial record HidingAnimationBeatCases<TFrame, TEvent, TPlay, TResult>(
    PlayCase<AnimationBeat<TFrame, TEvent>, TPlay, TResult> Beat,
    PlayCase<AnimationHiddenBeat<TFrame, TEvent>, TPlay, TResult> Hidden)
    : IStateGraphNode where TFrame : struct;
