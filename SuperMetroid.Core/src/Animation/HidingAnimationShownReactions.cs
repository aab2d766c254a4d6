using SuperMetroid.Core;

namespace SuperMetroid.Core.Animation;

/// <summary>
/// One handler per result kind, each also given the caller's context.
/// </summary>
internal sealed partial record HidingAnimationShownReactions<TSegment, TFrame, TContext>(
        Action<AnimationShown<TSegment, TFrame>, TContext> Shown,
        Action<AnimationHiddenShown<TSegment, TFrame>, TContext> Hidden)
        : IStateGraphNode
        where TSegment : struct
        where TFrame : struct
{
}
