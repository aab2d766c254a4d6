using System.Collections.Frozen;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Crawlers;

[StateGraph(NodeKind.Catalog)]
internal static partial class CrawlerAnimations
{
    internal static AnimationSegments<CrawlerSegment, EnemyFrameId, NoAnimationCue> Segments { get; }
    internal static Dictionary<CrawlerSegment, Animation<CrawlerSegment>> StartingAt { get; }

    /// <summary>
    /// A segment that is not a key in StartingAt makes the Dictionary indexer throw
    /// KeyNotFoundException.
    /// </summary>
    internal static Animation<CrawlerSegment> StartingWith(CrawlerSegment segment) => StartingAt[segment];

    private static AnimationBeat<EnemyFrameId, NoAnimationCue> Show(EnemyFrameId frame, int duration)
        => new AnimationBeat<EnemyFrameId, NoAnimationCue>.Frame(frame, duration);
}
