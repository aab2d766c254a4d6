using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rendering;

namespace SuperMetroid.Core.Frontend.Ending;

internal sealed partial class EndingRewardRevealScene(PacedFadeSteps fade) : EndingActorScene
{
    internal PacedFadeSteps Fade { get; } = Ensure.NotNull(fade);

    internal bool CopyrightHolds { get; private set; }

    internal void HoldCopyright() => CopyrightHolds = true;

    internal void ResumeReveal() => CopyrightHolds = false;

    /// <summary>
    /// The phase is worked out from the flag on each read, so HoldCopyright and ResumeReveal change
    /// it at once without a new scene.
    /// </summary>
    internal override EndingCreditsPhase Phase => CopyrightHolds
        ? EndingCreditsPhase.PostCreditsCopyright
        : EndingCreditsPhase.PostCreditsReward;

    internal override bool Step(EndingCreditsState ending)
    {
        ending.StepRewardReveal(this);
        return true;
    }

    internal override void DrawActors(
        EndingCreditsState ending,
        ScreenSprites sprites,
        Func<EndingSpriteLayer, bool> shows) => EndingCreditsPresentation.DrawCast(ending, sprites, shows);

    internal override LayeredScene CaptureScreen(
        EndingCreditsState ending,
        FramePaint paint) => EndingCreditsPresentation.CaptureSharedScreen(ending, paint);
}
