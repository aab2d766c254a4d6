/*
 * Data-less cue: matching passes it to the cases' InstallDrainedFall handler, and it continues
 * into the next segment.
 */
namespace SuperMetroid.Core.Samus.Poses;

[StateGraph]
internal sealed partial record SamusAnimationInstallDrainedFall : SamusAnimationCue
{
    internal override TResult Match<TContext, TResult>(
        SamusAnimationCueCases<TContext, TResult> cases,
        TContext context
    ) => Ensure.NotNull(cases).InstallDrainedFall(this, context);

    internal override bool ContinuesToNextSegment => true;
}
