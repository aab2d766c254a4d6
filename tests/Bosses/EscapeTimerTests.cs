/*
 * Checks the escape countdown. A Ceres start request arms the timer without activating it; a first
 * process call and a sixteen-frame delay follow, and then it counts down from one minute. Process
 * returns true on the frame time runs out without the hold, and an expired timer reads zero.
 */
using SuperMetroid.Core.Escape;

namespace SuperMetroid.Tests.Bosses;

public class EscapeTimerTests
{
    /// <summary>
    /// Hands back a timer that is already counting, with frame set to the next frame number to
    /// pass, so each test carries on the same frame sequence.
    /// </summary>
    private static EscapeTimer CountingCeresTimer(out int frame)
    {
        var timer = new EscapeTimer();
        timer.RequestCeresStart();
        Assert.False(timer.IsActive);
        frame = 0;
        timer.Process(frame++, holdAtOneSecond: false);
        // The sixteen-frame delay before counting takes no time.
        for (int delay = 0; delay < 16; delay++)
            Assert.False(timer.Process(frame++, holdAtOneSecond: false));
        Assert.Equal(EscapeTimerPhase.CountingAtCentre, timer.Phase);
        Assert.Equal(new EscapeTimeReadout { Minutes = 1 }, timer.Readout);
        return timer;
    }

    [Fact]
    public void TheCeresCountdownRunsInRealTimeAfterItsDelay()
    {
        var timer = CountingCeresTimer(out int frame);
        // One full cadence of 128 frames takes 213 hundredths, as 128 sixtieths of a second do.
        for (int i = 0; i < 128; i++)
            timer.Process(frame++, holdAtOneSecond: false);
        // One minute less 2.13 seconds: 60.00 - 2.13 = 57.87.
        Assert.Equal(new EscapeTimeReadout { Seconds = 57, Centiseconds = 87 }, timer.Readout);
        Assert.True(timer.IsActive);
    }

    [Fact]
    public void TheHoldKeepsOneSecondAndOnlyATimeUpWithoutItExpires()
    {
        var timer = CountingCeresTimer(out int frame);
        // With one unit left and the hold on, the timer stays at one second and does not expire.
        timer.SetRemaining(1);
        Assert.False(timer.Process(frame++, holdAtOneSecond: true));
        Assert.Equal(new EscapeTimeReadout { Seconds = 1 }, timer.Readout);

        timer.SetRemaining(1);
        Assert.True(timer.Process(frame++, holdAtOneSecond: false));
        Assert.Equal(EscapeTimerPhase.Expired, timer.Phase);
        Assert.True(timer.IsActive);
        // An expired timer reports its timeout once, and the hold no longer lifts it.
        Assert.False(timer.Process(frame++, holdAtOneSecond: true));
        Assert.Equal(default, timer.Readout);
        Assert.Throws<ArgumentOutOfRangeException>(() => EscapeTimeReadout.Of(600_000));
    }
}
