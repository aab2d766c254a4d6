/*
 * Moves the animals' pod one step from EndingAnimalEscapeDefinitions: X gains a whole-pixel amount
 * and Y a fixed-point amount. The pod is deleted once its screen X reaches the limit.
 */
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>Straight, positive-X translation for the escaping animals' pod, deleted past the right edge.</summary>
internal sealed partial class EndingAnimalPodMotion : EndingActorMotion
{
    internal override void Step(ICinematicActor<EndingSceneCue> actor, IEndingActorScene scene)
    {
        Ensure.NotNull(actor, nameof(actor));

        // Y adds a SignedSixteenSixteen, so it can move by sub-pixel amounts that build up over
        // steps.
        actor.Position = new FixedVector<ScreenPixels>(
            actor.Position.X.WithWholePixels(actor.Position.X.WholePixels + EndingAnimalEscapeDefinitions.XVelocity),
            actor.Position.Y + EndingAnimalEscapeDefinitions.YVelocity);

        // Because the test is >=, a screen X of exactly 272 deletes the actor.
        if (actor.ScreenPlace.X >= EndingAnimalEscapeDefinitions.DeleteX) actor.Delete();
    }
}
