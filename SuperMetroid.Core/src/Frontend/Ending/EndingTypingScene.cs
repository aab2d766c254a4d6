/*
 * Adapts a typewriter into an ending scene: each step hands the scene to the ending state's typing
 * step, the reported phase follows the typewriter's item-percentage flag, and the screen is
 * captured as the logo with glowing sprites.
 */
using SuperMetroid.Core.Rendering;

namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>
/// A prepared artwork typewriter.
/// </summary>
internal sealed partial class EndingTypingScene(EndingTypewriter typing) : EndingScene
{
    internal EndingTypewriter Typing { get; } = Ensure.NotNull(typing);
    internal override EndingCreditsPhase Phase => Typing.TypesItemPercentage
        ? EndingCreditsPhase.ItemPercentage
        : EndingCreditsPhase.SeeYouNextMission;

    internal override bool Step(EndingCreditsState ending)
    {
        ending.StepTyping(this);
        // Step always returns true, whatever the typing step did.
        return true;
    }

    internal override LayeredScene CaptureScreen(EndingCreditsState ending, FramePaint paint) => EndingCreditsPresentation.CaptureLogo(ending, SpriteBlend.Glows, paint);
}

internal readonly partial record struct EndingTypewriterTyping(int Characters);
