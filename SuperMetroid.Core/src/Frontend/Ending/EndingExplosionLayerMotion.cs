using SuperMetroid.Core.Frontend.Intro;

namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>
/// Removes its actor once the scene no longer shows the exploding planet.
/// </summary>
internal sealed partial class EndingExplosionLayerMotion : EndingActorMotion, IStateGraphNode
{
    internal override void Step(ICinematicActor<EndingSceneCue> actor, IEndingActorScene scene)
    {
        Ensure.NotNull(actor);
        // Checked on every step, so the actor goes on the first step after the planet leaves the
        // scene.
        if (!Ensure.NotNull(scene).ShowsExplodingPlanet)
        {
            actor.Delete();
        }
    }
}
