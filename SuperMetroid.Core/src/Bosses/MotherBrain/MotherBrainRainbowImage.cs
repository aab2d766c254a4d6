/*
 * Represents the ten rainbow image steps, numbered 0 through 9. The constructor is private, so
 * callers reach steps only through All, Drained and CycleStart, which walks All from its start.
 */
namespace SuperMetroid.Core.Bosses.MotherBrain;

using SuperMetroid.Core;
using System;
using System.Collections.Generic;
using System.Linq;

public readonly partial record struct MotherBrainRainbowImage: IStateGraphNode
{
    private readonly int step;

    private MotherBrainRainbowImage(int step)
    {
        this.step = step;
    }

    public int Step =>
        step;

    public static MotherBrainRainbowImage Drained { get; } =
        new MotherBrainRainbowImage(6);

    /// <summary>
    /// Steps are built in order, so All[n] has step n. Record value equality makes Drained (step 6)
    /// equal to All[6], and default(MotherBrainRainbowImage) equal to All[0].
    /// </summary>
    public static IReadOnlyList<MotherBrainRainbowImage> All { get; } =
        [.. Enumerable.Range(0, 10)
            .Select(step => new MotherBrainRainbowImage(step))];

    public static ListStep<MotherBrainRainbowImage> CycleStart =>
        ListStep<MotherBrainRainbowImage>.FirstOf(All);
}
