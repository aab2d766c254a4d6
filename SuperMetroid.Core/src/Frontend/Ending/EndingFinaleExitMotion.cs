using SuperMetroid.Core.Frontend.Intro;

namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>
/// Removes its actor once the ending reaches a phase of the completion text.
/// </summary>
internal sealed partial class EndingFinaleExitMotion : EndingActorMotion, IStateGraphNode
{
    internal override void Step(ICinematicActor<EndingSceneCue> actor, IEndingActorScene scene)
    {
        Ensure.NotNull(actor);
        // Deletes on the first step whose phase is in the completion-text group. Earlier phases
        // leave the actor in place.
        if (EndingCreditsPhaseGroups.CompletionText.Contains(Ensure.NotNull(scene).Phase))
        {
            actor.Delete();
        }
    }
}
