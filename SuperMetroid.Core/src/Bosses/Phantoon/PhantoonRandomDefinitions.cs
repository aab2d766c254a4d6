namespace SuperMetroid.Core.Bosses.Phantoon;

using SuperMetroid.Core.Bosses;
using SuperMetroid.Core.Compatibility;


[StateGraph("SuperMetroid.Core.Bosses.Phantoon.PhantoonRandomDefinitions")]
internal static partial class PhantoonRandomDefinitions
{
    /// <summary>The vulnerable window's length, chosen from its timer definition.</summary>
    internal static readonly WeightedRandomChoice<int> VulnerableWindow = PhantoonTimerDefinitions.VulnerableWindow.ChosenBy(
        RandomSampleField.OneOf(8));

    /// <summary>
    /// This decides the figure-eight's direction. The starting side below is a separate
    /// RandomChance built the same way.
    /// </summary>
    internal static readonly RandomChance FigureEightRunsReversed = RandomChance.Highest(1, RandomSampleField.OneOf(2));

    internal static readonly RandomChance FigureEightStartsRight = RandomChance.Highest(1, RandomSampleField.OneOf(2));

    /// <summary>The rain hiding time, chosen from its timer definition.</summary>
    internal static readonly WeightedRandomChoice<int> RainHiding = PhantoonTimerDefinitions.RainHiding.ChosenBy(
        RandomSampleField.OneOf(8));

    /// <summary>The eye-closed time, chosen from its timer definition.</summary>
    internal static readonly WeightedRandomChoice<int> EyeClosed = PhantoonTimerDefinitions.EyeClosed.ChosenBy(
        RandomSampleField.OneOf(8));

    /// <summary>
    /// This stays last so the type is marked only after the choices above are built.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(PhantoonRandomDefinitions));
}
