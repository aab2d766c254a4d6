/*
 * Moves a display brightness level toward full or black, one or more levels per call, but only on
 * calls not held back by a shared countdown. Waits counts the countdown while it runs and blocks
 * the step; once it has ended it restarts the countdown with stepDelay and lets the step through.
 * SetCadence sets both the delay between steps and the wait before the first one.
 */
namespace SuperMetroid.Core.Frontend;

using SuperMetroid.Core.Rendering;

public sealed partial class ScreenFade(DisplayBrightness level) : IStateGraphNode
{
    private int stepDelay;
    private readonly UpdateCountdown wait = UpdateCountdown.Ended();

    public ScreenFade(DisplayBrightness level, int stepDelay, int firstWait) : this(level)
    {
        SetCadence(stepDelay, firstWait);
    }

    public DisplayBrightness Level { get; private set; } = level;
    public bool IsBlack => Level.IsBlack;
    internal bool IsFullyLit => Level.IsFull;

    public void Show(DisplayBrightness level)
    {
        Level = level;
    }

    public void SetCadence(int stepDelay, int firstWait)
    {
        this.stepDelay = Ensure.BetweenInclusive(0, int.MaxValue, stepDelay, nameof(stepDelay));
        wait.Restart(firstWait);
    }

    public void StepEvery(int updates)
    {
        // Subtracts one because the call that takes a step is not itself a waiting call: 3 gives a
        // delay of 2 for both cadence and first wait, and 0 is rejected.
        var delay = Ensure.BetweenInclusive(1, int.MaxValue, updates, nameof(updates)) - 1;
        SetCadence(delay, delay);
    }

    public void Restart(DisplayBrightness level, int stepDelay)
    {
        Show(level);
        SetCadence(stepDelay, stepDelay);
    }

    public bool Brighten() => Brighten(1);

    public bool Brighten(int levels)
    {
        Ensure.BetweenInclusive(1, DisplayBrightness.StepsFromBlackToFull, levels, nameof(levels));
        // On a waiting call the level stays put, yet the result still reports whether it is
        // already fully lit.
        if (!Waits())
            Level = Level.Brighter(levels);
        return IsFullyLit;
    }

    public bool Darken() => Darken(1);

    public bool Darken(int levels)
    {
        StepDarker(levels);
        return IsBlack;
    }

    public void StepDarker() => StepDarker(1);

    private void StepDarker(int levels)
    {
        Ensure.BetweenInclusive(1, DisplayBrightness.StepsFromBlackToFull, levels, nameof(levels));
        if (!Waits())
            Level = Level.Darker(levels);
    }

    private bool Waits()
    {
        if (wait.IsRunning)
        {
            wait.Count();
            return true;
        }

        wait.Restart(stepDelay);
        return false;
    }
}
