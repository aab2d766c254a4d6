/*
 * Hold cue: matching routes it to the Hold handler of the given cases, and it continues to the
 * next segment.
 */
namespace SuperMetroid.Core.Samus.Poses;

[StateGraph]
internal sealed partial record SamusAnimationHold : SamusAnimationCue
{
    internal override TResult Match<TContext, TResult>(
        SamusAnimationCueCases<TContext, TResult> cases,
        TContext context
    ) => Ensure.NotNull(cases).Hold(this, context);

    internal override bool ContinuesToNextSegment => true;
}
