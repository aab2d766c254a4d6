/*
 * Ending scene for the post-credits shot. It holds the reward jump and the post-shot sequence and
 * hands each update to the ending state's StepPostShot. It draws the jump only when the actors
 * layer is shown, and it captures the screen through the post-shot presentation.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rendering;

namespace SuperMetroid.Core.Frontend.Ending;

[StateGraph]
internal sealed partial class EndingPostShotScene : EndingActorScene, IStateGraphNode
{
    internal EndingRewardJump Jump { get; }
    internal EndingPostShot Shot { get; }

    internal override EndingCreditsPhase Phase => EndingCreditsPhase.PostCreditsShot;

    public EndingPostShotScene(EndingRewardJump jump, EndingPostShot shot)
    {
        Jump = Ensure.NotNull(jump);
        Shot = Ensure.NotNull(shot);
    }

    internal override bool Step(EndingCreditsState ending)
    {
        ending.StepPostShot(this);
        // The scene reports true on every update, whatever StepPostShot did.
        return true;
    }

    internal override void DrawActors(
        EndingCreditsState ending,
        ScreenSprites sprites,
        Func<EndingSpriteLayer, bool> shows
    )
    {
        if (shows(EndingSpriteLayer.Actors))
        {
            EndingCreditsPresentation.DrawJump(ending, sprites, Jump);
        }
    }

    internal override LayeredScene CaptureScreen(
        EndingCreditsState ending,
        FramePaint paint
    )
    {
        return EndingCreditsPresentation.CapturePostShot(ending, Shot, paint);
    }
}
