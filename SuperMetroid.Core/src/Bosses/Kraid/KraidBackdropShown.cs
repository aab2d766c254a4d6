/*
 * Tracks Kraid's room backdrop as one of two states: settled on a colour set, or fading from an
 * earlier state toward a goal with counted progress. Fade chooses the state after a fade step, and
 * Match and React let callers handle each state without type tests.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.Core.Bosses.Kraid;

internal abstract partial record KraidBackdropShown
{
    /// <summary>
    /// Being private, this constructor means only the nested Settled and Fading records can derive,
    /// so Match covers every case.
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

    /// <summary>The value the case for this kind of backdrop gives.</summary>
    internal TResult Match<TResult>(Func<Settled, TResult> settled, Func<Fading, TResult> fading) =>
        this switch
        {
            Settled shown => Ensure.NotNull(settled)(shown),
            Fading shown => Ensure.NotNull(fading)(shown),
            _ => throw new InvalidOperationException($"Undefined {nameof(KraidBackdropShown)} {this}."),
        };

    /// <summary>Runs the case for this kind of backdrop on the argument.</summary>
    internal void React<TArgument>(Action<Settled, TArgument> settled, Action<Fading, TArgument> fading, TArgument argument) =>
        Match<bool>(
            shown => { Ensure.NotNull(settled)(shown, argument); return true; },
            shown => { Ensure.NotNull(fading)(shown, argument); return true; });

    internal static KraidBackdropShown Fade(
        KraidBackdropShown from,
        KraidBackdropSettledColours goal,
        StepCountedFadeProgress progress)
    {
        Ensure.NotNull(from);

        // Record value equality: a backdrop already settled on the goal colours, or a finished
        // fade, collapses straight to Settled.
        if (from == new Settled(goal) || progress.IsComplete)
        {
            return new Settled(goal);
        }

        // With zero movement the previous state is returned unchanged instead of being wrapped in
        // a Fading.
        return progress.Moved == 0
            ? from
            : new Fading(from, goal, progress);
    }
}
