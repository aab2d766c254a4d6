/*
 * Captures the screen window a suit pickup beam cuts and checks its rectangles for two beam
 * shapes.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Samus.Abilities;

namespace SuperMetroid.Tests.Rendering;

public class SuitPickupCaptureTests
{
    /// <summary>
    /// The beam always spans columns 96 to 160; only its shape and progress vary between cases.
    /// </summary>
    private static ScreenWindow Window(SamusSuitPickupBeamShape shape, int progress) =>
        GameplayEffectCapture.CaptureSuitPickup(new SamusSuitPickupFlash(new SamusSuitPickupBeam(shape, 96, 160, progress), default))!.Window;

    [Fact]
    public void TheBeamGrowsFromTheScreensTopAndBottomAndEndsOnItsMiddleLine()
    {
        // The screen is 224 lines high, so eight lines in from the bottom starts at line 216.
        Assert.Equal(new ScreenWindow([WindowRectangle.Spanning(96, 0, 160, 7), WindowRectangle.Spanning(96, 216, 160, 223)]),
            Window(SamusSuitPickupBeamShape.GrowingFromEdges, 8));
        Assert.Equal(ScreenWindow.Of(WindowRectangle.Spanning(96, 112, 160, 112)), Window(SamusSuitPickupBeamShape.CenterLine, 0));
    }
}
