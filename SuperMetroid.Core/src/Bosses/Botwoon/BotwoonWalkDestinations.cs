using System.Runtime.InteropServices;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Bosses.Botwoon;

/// <summary>One weighted destination table per hole, built at construction.</summary>
[StateGraph]
internal static partial class BotwoonWalkDestinations
{
    /// <summary>In the open, the other holes are offered in turn, then the starting hole.</summary>
    internal static IReadOnlyDictionary<BotwoonHole, WeightedRandomChoice<BotwoonHole>> InTheOpen(
        IReadOnlyList<BotwoonHole> holes,
        RandomSampleField draw)
    {
        // ToDictionary throws if the list repeats a hole, so each hole must appear once.
        return Ensure.NotNull(holes, nameof(holes)).ToDictionary(
            from => from,
            from =>
            {
                RandomSampleField sample = draw;
                BotwoonHole[] others = Others(holes, from);
                // The starting hole is appended after the others, so it is offered last in turn.
                return WeightedRandomChoice<BotwoonHole>.InTurn(
                    sample,
                    [.. others, from]);
            });
    }

    /// <summary>Inside the wall, each other hole weighs one, except the last of them, which weighs two.</summary>
    internal static IReadOnlyDictionary<BotwoonHole, WeightedRandomChoice<BotwoonHole>> InsideTheWall(
        IReadOnlyList<BotwoonHole> holes,
        RandomSampleField draw)
    {
        return Ensure.NotNull(holes, nameof(holes)).ToDictionary(
            from => from,
            from =>
            {
                BotwoonHole[] others = Others(holes, from);
                RandomSampleField sample = draw;

                List<WeightedRandomOutcome<BotwoonHole>> outcomes = [];
                // This needs at least two holes, because with one, others is empty and others[^1]
                // throws. Four holes give three others with weights 1, 1, 2.
                outcomes.AddRange(others[..^1].Select(
                    hole => new WeightedRandomOutcome<BotwoonHole>(1, hole)));
                outcomes.Add(new WeightedRandomOutcome<BotwoonHole>(2, others[^1]));

                return new WeightedRandomChoice<BotwoonHole>(
                    sample,
                    CollectionsMarshal.AsSpan(outcomes));
            });
    }

    /// <summary>
    /// Every entry equal to from is dropped, compared with !=.
    /// </summary>
    private static BotwoonHole[] Others(
        IReadOnlyList<BotwoonHole> holes,
        BotwoonHole from) => [.. holes.Where(hole => hole != from)];
}
