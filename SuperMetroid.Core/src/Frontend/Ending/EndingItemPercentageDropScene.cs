/*
 * Ending scene for the item-percentage scroll-down phase. Each frame advances the drop on the
 * shared credits state and returns true, and the screen is drawn as the logo with the Glows sprite
 * blend.
 */
using SuperMetroid.Core.Rendering;

namespace SuperMetroid.Core.Frontend.Ending;

internal sealed partial class EndingItemPercentageDropScene : EndingScene
{
    internal override EndingCreditsPhase Phase => EndingCreditsPhase.ItemPercentageScrollDown;

    internal override bool Step(EndingCreditsState ending)
    {
        ending.StepItemPercentageDrop();
        return true;
    }

    internal override LayeredScene CaptureScreen(EndingCreditsState ending, FramePaint paint)
        => EndingCreditsPresentation.CaptureLogo(ending, SpriteBlend.Glows, paint);
}
