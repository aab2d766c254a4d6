namespace SuperMetroid.Core.Rendering;

using System.Runtime.CompilerServices;

/// <summary>
/// Colour steps over scanlines: the steps cover <see cref="FirstLine"/> onward in
/// bands of <see cref="LinesPerStep"/> lines; the signed <see cref="Shift"/>, no
/// larger than <see cref="Steps"/> either way, advances the cycle that many steps.
/// </summary>
public sealed partial record LineColourSteps
{
    public int FirstLine { get; }

    public int LinesPerStep { get; }

    public int Steps { get; }

    public int Shift { get; }

    public LineColourSteps(int firstLine, int linesPerStep, int steps, int shift)
    {
        FirstLine = Ensure.BetweenInclusive(0, 224, firstLine, nameof(firstLine));
        LinesPerStep = Ensure.BetweenInclusive(1, 224, linesPerStep, nameof(linesPerStep));
        Steps = Ensure.BetweenInclusive(1, 224, steps, nameof(steps));
        // Steps is set first because it bounds Shift; for example, 4 steps allow a shift from -4
        // to 4.
        Shift = Ensure.BetweenInclusive(-Steps, Steps, shift, nameof(shift));
    }
}
