/*
 * Keeps the last composed display packet and an optional screen brightness laid over it, and
 * derives the published packet from both. Each publish call stamps the frame number set by
 * BeginUpdate onto a new scene packet, which replaces both the composed and the published packet
 * and clears the screen brightness. SetBrightness rebuilds the published packet from the composed
 * one. A capture runs BeginCapture, then CompleteCapture, then EndCapture, and Retained is refused
 * while one is open.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rendering;

namespace SuperMetroid.Core.Frontend;

/// <summary>Session-owned display publication assembled from independently prepared frontend scenes.</summary>
internal sealed partial class FrontendDisplay : IStateGraphNode
{
    private readonly IGameplayFramePublication gameplayFrames;
    private int frameNumber;
    private bool capturing;
    private DisplayPacket composedDisplay;
    private DisplayBrightness? screenBrightness;
    private DisplayPacket publishedDisplay;

    internal FrontendDisplay(IGameplayFramePublication gameplayFrames)
    {
        this.gameplayFrames = Ensure.NotNull(gameplayFrames);
        // frameNumber is still zero here, so the first packet is plain black for frame 0.
        composedDisplay = publishedDisplay = new DisplayPacket(
            frameNumber, Black);
    }

    private static RgbaPixel Black => new(0, 0, 0, 255);

    internal void BeginUpdate(int number) => frameNumber = number;

    internal DisplayPacket Retained()
    {
        if (capturing)
            throw new InvalidOperationException(
                "Cannot republish during display capture.");
        // Builds a fresh packet for the current frame without storing it in publishedDisplay.
        return Shown(frameNumber);
    }

    internal void BeginCapture()
    {
        if (capturing)
            throw new InvalidOperationException(
                "Reentrant display capture.");
        capturing = true;
    }

    internal DisplayPacket CompleteCapture() =>
        publishedDisplay = Shown(frameNumber);

    internal void EndCapture() => capturing = false;

    internal void Publish(IComposedFrontendScene<DisplayScene> scene)
    {
        Compose(new DisplayPacket(
            frameNumber, Ensure.NotNull(scene).ComposeScene()));
    }

    internal void PublishEnding(Ending.EndingCreditsState scene)
    {
        Compose(new DisplayPacket(frameNumber, Ending.EndingCreditsPresentation.ComposeScene(scene)));
    }

    internal void PublishIntro(Intro.IntroCinematicState scene)
    {
        Compose(new DisplayPacket(
            frameNumber,
            scene.ComposeScene()
                ?? throw new InvalidOperationException(
                    "Intro publication omitted its render snapshot.")));
    }

    internal void PublishGameplay(LoadedGameplay live)
    {
        Ensure.NotNull(live);
        var replacement = gameplayFrames.Publish(live.Runtime, live.Room,
            composedDisplay, frameNumber);
        // An unchanged reference means there is no new gameplay frame, so Compose is skipped and
        // the screen brightness is kept.
        if (!ReferenceEquals(replacement, composedDisplay)) Compose(replacement);
    }

    internal void PublishBlack() =>
        Compose(new DisplayPacket(frameNumber, Black));

    internal void SetBrightness(DisplayBrightness brightness)
    {
        screenBrightness = brightness;
        // Keeps the frame number of the packet already published rather than the current
        // frameNumber.
        publishedDisplay = Shown(publishedDisplay.FrameNumber);
    }

    private void Compose(DisplayPacket composed)
    {
        composedDisplay = publishedDisplay = composed;
        // Stops a brightness set for an earlier scene from dimming the new one.
        screenBrightness = null;
    }

    private DisplayPacket Shown(int number)
    {
        var source = composedDisplay;
        var shown = source.Brightness;
        // With no screen brightness, the packet's own brightness is used unchanged.
        if (screenBrightness is { } screen)
        {
            ReadOnlySpan<DisplayBrightness> values =
            [
                source.Brightness,
                screen
            ];
            shown = DisplayBrightness.Combine(values);
        }
        return new(number, source.Scene.AtBrightness(shown));
    }
}
