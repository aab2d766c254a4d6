using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Yard;

/// <summary>
/// Each axis takes the same speed, signed by its own direction.
/// </summary>
internal readonly partial record struct YardCrawlHeading(
    HorizontalDirection Horizontal,
    VerticalDirection Vertical
) : IStateGraphNode;
