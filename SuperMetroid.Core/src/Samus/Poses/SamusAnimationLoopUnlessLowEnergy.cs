/*
 * Cue with no data that passes itself to the cases' LoopUnlessLowEnergy handler and always reports
 * that playback continues to the next segment.
 */
namespace SuperMetroid.Core.Samus.Poses;


internal sealed partial record SamusAnimationLoopUnlessLowEnergy
    : SamusAnimationCue
{
    public SamusAnimationLoopUnlessLowEnergy()
    {
    }

    internal override TResult Match<TContext, TResult>(
        SamusAnimationCueCases<TContext, TResult> cases,
        TContext context)
        => Ensure.NotNull(cases, nameof(cases)).LoopUnlessLowEnergy(this, context);

    internal override bool ContinuesToNextSegment
        => true;
}
