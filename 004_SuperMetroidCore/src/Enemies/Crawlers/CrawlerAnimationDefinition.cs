namespace SuperMetroid.Core.Enemies.Crawlers;

[StateSurface(NodeKind.Record)]
internal readonly partial record struct CrawlerAnimationDefinition(
    CrawlerSegment OnLeftWall,
    CrawlerSegment OnRightWall,
    CrawlerSegment OnCeiling,
    CrawlerSegment OnFloor
);
