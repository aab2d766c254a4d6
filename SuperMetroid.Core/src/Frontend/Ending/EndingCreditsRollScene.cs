using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>
/// The long crawl: cast and credits lines, with the credits text plane
/// scrolled up under the cast.
/// </summary>
internal sealed partial class EndingCreditsRollScene(CreditsScroll scroll) : EndingActorScene, IStateGraphNode
{
    /// <summary>The credits text scroll.</summary>
    internal CreditsScroll Scroll { get; } = Ensure.NotNull(scroll);

    internal override EndingCreditsPhase Phase => EndingCreditsPhase.Credits;

    // Advance the credits scroll.
    internal override bool Step(EndingCreditsState ending)
    {
        ending.StepCredits(Scroll);
        return true;
    }

    /// <summary>
    /// The cast is drawn as sprites over the plane, limited to the layers that shows accepts.
    /// </summary>
    internal override void DrawActors(
        EndingCreditsState ending, ScreenSprites sprites,
        Func<EndingSpriteLayer, bool> shows) =>
        EndingCreditsPresentation.DrawCast(ending, sprites, shows);

    /// <summary>
    /// The credits plane is the only layer. Its vertical offset is the scroll's pixel count, so the
    /// text moves up as the scroll advances. Stage brightness applies to the whole screen.
    /// </summary>
    internal override LayeredScene CaptureScreen(EndingCreditsState ending, FramePaint paint) =>
        new(paint, new DisplayLayer[] { new PicturedPlaneLayer(ending.CreditsPlane(),
            Offset16<PlanePixels>.Of(0, Scroll.ScrolledPixels)) }, ending.Stage.Brightness);
}
