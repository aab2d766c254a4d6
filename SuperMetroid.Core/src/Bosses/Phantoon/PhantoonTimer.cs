using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Bosses.Phantoon;

/// <summary>
/// One of Phantoon's timers: the lengths, in updates, it may be set to, picked by a random
/// sample or by the frame counter.
/// </summary>
internal sealed partial record PhantoonTimer(params int[] Updates)
{
    /// <summary>The lengths in turn, picked by the given field of a random sample.</summary>
    internal WeightedRandomChoice<int> ChosenBy(RandomSampleField field) =>
        WeightedRandomChoice<int>.InTurn(field, Updates);

    /// <summary>The length the cycle's step at the frame counter picks.</summary>
    internal int ChosenOn(UpdateCycle cycle, int frameCounter) =>
        Updates[cycle.StepAt(frameCounter)];
}
