/*
 * Shown animation results that hand a caller's context to a reactions record.
 */
namespace SuperMetroid.Core.Animation;

interface IHidingAnimationShown<TSegment, TFrame> where TSegment : struct where TFrame : struct
{
	void React<TContext>(HidingAnimationShownReactions<TSegment, TFrame, TContext> reactions, TContext context);
}
