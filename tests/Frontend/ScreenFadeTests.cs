/*
 * Checks ScreenFade, which moves a DisplayBrightness level one step per update, with an optional
 * wait between steps. Darken and Brighten return true once they reach black or full, and the level
 * stays there.
 */
using SuperMetroid.Core.Frontend;
using SuperMetroid.Core.Rendering;

namespace SuperMetroid.Tests.Frontend;

public class ScreenFadeTests
{
    [Fact]
    public void AFadeWithAStepDelayStepsOnceEveryDelayPlusOneUpdates()
    {
        // No first wait, then two waiting updates between steps.
        var fade = new ScreenFade(DisplayBrightness.Full, stepDelay: 2, firstWait: 0);

        // The first update steps at once, from full down to 14. Darken returns false because black
        // is not reached yet.
        Assert.False(fade.Darken());
        Assert.Equal(14, fade.Level.StepsAboveBlack);
        fade.Darken();
        fade.Darken();
        // Two waiting updates keep the level at 14, and the third update steps it to 13, so a step
        // comes every three updates.
        Assert.Equal(14, fade.Level.StepsAboveBlack);
        fade.Darken();
        Assert.Equal(13, fade.Level.StepsAboveBlack);
    }

    [Fact]
    public void DarkeningAndBrighteningReportTheirEndAndStopThere()
    {
        var fade = new ScreenFade(DisplayBrightness.Full);
        int updates = 0;
        while (!fade.Darken())
            updates++;
        // Darken returns true only on the update that reaches black, so there is one fewer false
        // return than there are steps.
        Assert.Equal(DisplayBrightness.StepsFromBlackToFull - 1, updates);
        Assert.True(fade.Darken());
        Assert.True(fade.IsBlack);

        // Brighten takes a step count. 14 steps from black fall short, and 2 more stop at Full
        // without going past it.
        Assert.False(fade.Brighten(14));
        Assert.True(fade.Brighten(2));
        Assert.Equal(DisplayBrightness.Full, fade.Level);
        // A count of zero is out of range.
        Assert.Throws<ArgumentOutOfRangeException>(() => fade.Brighten(0));
    }
}
