/*
 * Motion that leaves the actor where it is and only rejects a null actor.
 */
using SuperMetroid.Core.Frontend.Intro;

namespace SuperMetroid.Core.Frontend.Ending;

[StateGraph]
internal sealed partial class EndingStillMotion() : EndingActorMotion
{
    internal override void Step(ICinematicActor<EndingSceneCue> actor, IEndingActorScene scene) =>
        Ensure.NotNull(actor);
}
