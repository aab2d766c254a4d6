/*
 * Keeps the reward jump visible while a white wash plays: each step defers to the ending state's
 * white-flash step, only the jump is drawn as an actor, and the screen comes from the shared
 * capture.
 */
using System;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rendering;

namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>White-flash scene after the credits; the reward jump stays drawn.</summary>
internal sealed partial class EndingWhiteFlashScene(EndingRewardJump jump, WhiteWash flash) : EndingActorScene
{
    internal EndingRewardJump Jump { get; } = Ensure.NotNull(jump);
    internal WhiteWash Flash { get; } = Ensure.NotNull(flash);
    /// <summary>
    /// The phase is fixed, unlike scenes whose phase depends on their content.
    /// </summary>
    internal override EndingCreditsPhase Phase => EndingCreditsPhase.PostCreditsWhiteFlash;
    internal override bool Step(EndingCreditsState ending)
    {
        ending.StepWhiteFlash(this);
        return true;
    }

    /// <summary>
    /// The jump is drawn only when the caller's predicate accepts the Actors layer; otherwise
    /// nothing is drawn.
    /// </summary>
    internal override void DrawActors(EndingCreditsState ending, ScreenSprites sprites, Func<EndingSpriteLayer,bool> shows)
    { if (shows(EndingSpriteLayer.Actors)) EndingCreditsPresentation.DrawJump(ending, sprites, Jump); }

    internal override LayeredScene CaptureScreen(EndingCreditsState ending, FramePaint paint) => EndingCreditsPresentation.CaptureSharedScreen(ending, paint);
}
