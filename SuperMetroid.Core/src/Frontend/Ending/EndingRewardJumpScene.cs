/*
 * Scene for the post-credits jump phase. Each step hands itself to the ending state's StepJump,
 * which advances the jump. Drawing shows the jump only through the presentation helper, and the
 * screen capture is the one shared with other ending scenes.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rendering;

namespace SuperMetroid.Core.Frontend.Ending;

internal sealed partial class EndingRewardJumpScene(EndingRewardJump jump) : EndingActorScene
{
    internal EndingRewardJump Jump { get; } = Ensure.NotNull(jump);

    internal override EndingCreditsPhase Phase => EndingCreditsPhase.PostCreditsJump;

    internal override bool Step(EndingCreditsState ending)
    {
        ending.StepJump(this);
        return true;
    }

    internal override void DrawActors(
        EndingCreditsState ending,
        ScreenSprites sprites,
        Func<EndingSpriteLayer, bool> shows)
    {
        // When the actors layer is hidden, this scene draws nothing.
        if (shows(EndingSpriteLayer.Actors))
            EndingCreditsPresentation.DrawJump(ending, sprites, Jump);
    }

    internal override LayeredScene CaptureScreen(
        EndingCreditsState ending,
        FramePaint paint) => EndingCreditsPresentation.CaptureSharedScreen(ending, paint);
}
