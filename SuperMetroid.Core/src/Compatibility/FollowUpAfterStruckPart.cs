using System.Linq;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The parts that follow a struck part, so a struck part can name its neighbours.
/// </summary>
public static partial class FollowUpAfterStruckPart
{
    /// <summary>The recipients listed after the struck part, in slot order, from the first up to <paramref name="reach"/>.</summary>
    /// <param name="listedAfterPart">Names the index-th listed part after the current one.</param>
    /// <param name="reach">How many listed parts the follow-up reaches; at least one.</param>
    public static IReadOnlyList<TEnemy> Recipients<TEnemy>(Func<int, TEnemy> listedAfterPart, int reach)
    {
        Ensure.NotNull(listedAfterPart, nameof(listedAfterPart));
        // Reach below one is rejected, so the result is never empty.
        Ensure.BetweenInclusive(1, int.MaxValue, reach, nameof(reach));
        // Range starts at 1, so index 0, the struck part itself, is never requested; a reach of 3
        // asks for indices 1, 2 and 3.
        return [.. Enumerable.Range(1, reach).Select(listedAfterPart)];
    }

    /// <summary>The single recipient listed directly after the struck part.</summary>
    public static TEnemy Recipient<TEnemy>(Func<int, TEnemy> listedAfterPart) =>
        Ensure.NotNull(listedAfterPart, nameof(listedAfterPart)).Invoke(1);

    /// <summary>The first <paramref name="reach"/> recipients of a listing, in the same order as <see cref="Recipients"/>.</summary>
    public static IReadOnlyList<TEnemy> RecipientsWithin<TEnemy>(IEnumerable<TEnemy> listedAfterPart, int reach)
    {
        Ensure.NotNull(listedAfterPart, nameof(listedAfterPart));
        Ensure.BetweenInclusive(1, int.MaxValue, reach, nameof(reach));
        // Take stops early, so a listing shorter than reach gives fewer recipients rather than an
        // error.
        return [.. listedAfterPart.Take(reach)];
    }
}
