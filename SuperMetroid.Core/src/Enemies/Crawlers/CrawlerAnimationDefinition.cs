namespace SuperMetroid.Core.Enemies.Crawlers;

[StateGraph(NodeKind.Record)]
internal readonly partial record struct CrawlerAnimationDefinition(
    CrawlerSegment OnLeftWall,
    CrawlerSegment OnRightWall,
    CrawlerSegment OnCeiling,
    CrawlerSegment OnFloor
);
