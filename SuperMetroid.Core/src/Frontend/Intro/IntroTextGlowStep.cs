using System;
using System.Collections.Generic;
using System.Linq;

namespace SuperMetroid.Core.Frontend.Intro;

/// <summary>
/// One frame of the intro typewriter caret's four-step brightness pulse.
/// </summary>
public readonly partial record struct IntroTextGlowStep
{
    private const int StepCount = 4;

    private readonly int step;

    private IntroTextGlowStep(int step) => this.step = step;

    public int Step => step;

    /// <summary>
    /// Steps 0 to 3 in order; Typed takes index 0 and the glow animation holds the last entry.
    /// </summary>
    public static IReadOnlyList<IntroTextGlowStep> All { get; } = Enumerable.Range(0, StepCount)
        .Select(step => new IntroTextGlowStep(step))
        .ToArray();

    public static IntroTextGlowStep Typed => All[0];
}
