/*
 * Presents the post-credits logo as an actor scene of the ending: each step passes the scene back
 * to the ending state to advance its logo and returns true, drawing adds the logo only when the
 * actor layer passes the given filter, and screen capture layers the logo's sprites.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rendering;

namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>The post-credits logo scene: it steps the logo every frame and draws it on the actor layer.</summary>
internal sealed partial class EndingLogoScene(EndingLogo logo) : EndingActorScene
{
    internal EndingLogo Logo { get; } = Ensure.NotNull(logo);

    internal override EndingCreditsPhase Phase => EndingCreditsPhase.PostCreditsLogo;

    internal override bool Step(EndingCreditsState ending) { ending.StepLogo(this); return true; }

    internal override void DrawActors(EndingCreditsState ending, ScreenSprites sprites,
        System.Func<EndingSpriteLayer, bool> shows)
    { if (shows(EndingSpriteLayer.Actors))
      Logo.Draw(sprites, EndingCreditsPresentation.ActorArt(ending, EndingSpriteFamily.EndingLogo)); }

    internal override LayeredScene CaptureScreen(EndingCreditsState ending, FramePaint paint) =>
        EndingCreditsPresentation.CaptureLogo(ending, Logo.Sprites, paint);
}
