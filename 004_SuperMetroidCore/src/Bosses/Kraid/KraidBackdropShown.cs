using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.Core.Bosses.Kraid;

internal abstract partial record KraidBackdropShown
{
    /// <summary>
    /// Only the nested Settled and Fading records can derive from this.
    /// </summary>
    private KraidBackdropShown()
    {
    }

    internal sealed partial record Settled(KraidBackdropSettledColours Colours) : KraidBackdropShown;

    internal sealed partial record Fading(
        KraidBackdropShown From,
        KraidBackdropSettledColours Goal,
        StepCountedFadeProgress Progress)
        : KraidBackdropShown;

    internal static KraidBackdropShown Fade(
        KraidBackdropShown from,
        KraidBackdropSettledColours goal,
        StepCountedFadeProgress progress)
    {
        Ensure.NotNull(from);

        // Collapse to Settled when the backdrop is already settled on the goal or the progress is
        // complete.
        if (from == new Settled(goal) || progress.IsComplete)
        {
            return new Settled(goal);
        }

        // If no step has moved yet, keep the previous state rather than wrapping it in Fading.
        return progress.Moved == 0
            ? from
            : new Fading(from, goal, progress);
    }
}
