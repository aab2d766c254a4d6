using SuperMetroid.Core.Enemies.Crawlers;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Yard;

/// <summary>
/// One row per YardDirection; rows compare by value, field by field.
/// </summary>
internal readonly partial record struct YardDirectionDefinition(
    YardSegment CrawlingAnimation,
    CrawlerSurfaceOrientation BlockSide,
    YardSegment HidingAnimation,
    HorizontalDirection AirborneFacingDirection,
    YardDirection OppositeDirection,
    YardDirection Crawl) : IStateGraphNode;
