using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Yard;

/// <summary>
/// What Yard does when a crawl reaches the corner it is heading for.
/// </summary>
internal static partial class YardTurns
{
    /// <summary>
    /// Every crawl's turn, as the step the shared reach check consumes. While turns are
    /// suppressed, a crawl that has a suppressed form uses it with no lookahead.
    /// </summary>
    internal static YardCrawlStep ForCrawl(YardDirection crawl, bool turnsSuppressed)
    {
        // Only floor and ceiling crawls have suppressed forms; they probe at zero lookahead, with
        // the surface-ends animation in the outside-turn slot.
        if (turnsSuppressed && YardTurnDefinitions.SuppressedCrawls.TryGetValue(crawl, out var suppressed))
            return new YardCrawlStep(Offset16<RoomPixels>.Zero, suppressed.WhenSurfaceEnds, suppressed.WhenSurfaceMet);

        // Wall crawls always land here, even while suppressed, probing seven pixels ahead.
        var turn = YardTurnDefinitions.Turns[crawl];
        return new YardCrawlStep(turn.Lookahead, turn.OutsideTurnAnimation, turn.InsideTurnAnimation);
    }
}
