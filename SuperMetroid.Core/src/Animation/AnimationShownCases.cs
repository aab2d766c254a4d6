using SuperMetroid.Core;

namespace SuperMetroid.Core.Animation;

[StateGraph(Version = 9)]
internal sealed partial record AnimationShownCases<TSegment, TFrame, TContext, TResult>(
    Func<AnimationShown<TSegment, TFrame>.Frame, TContext, TResult> Frame,
    Func<AnimationShown<TSegment, TFrame>.HeldFrame, TContext, TResult> HeldFrame,
    Func<AnimationShown<TSegment, TFrame>.Paused, TContext, TResult> Paused,
    Func<AnimationShown<TSegment, TFrame>.Held, TContext, TResult> Held,
    Func<AnimationShown<TSegment, TFrame>.Ended, TContext, TResult> Ended)
    where TSegment : struct
    where TFrame : struct;

[StateGraph(Version = 9)]
internal sealed partial record AnimationShownReactions<TSegment, TFrame, TContext>(
    Action<AnimationShown<TSegment, TFrame>.Frame, TContext> Frame,
    Action<AnimationShown<TSegment, TFrame>.HeldFrame, TContext> HeldFrame,
    Action<AnimationShown<TSegment, TFrame>.Paused, TContext> Paused,
    Action<AnimationShown<TSegment, TFrame>.Held, TContext> Held,
    Action<AnimationShown<TSegment, TFrame>.Ended, TContext> Ended)
    where TSegment : struct
    where TFrame : struct;
