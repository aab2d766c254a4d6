using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Yard;

/// <summary>
/// How far ahead to probe, and which segment follows either probe result.
/// </summary>
internal readonly partial record struct YardCrawlStep(
    Offset16<RoomPixels> Lookahead,
    YardSegment WhenSurfaceEnds,
    YardSegment WhenSurfaceMet
) : IStateGraphNode;
