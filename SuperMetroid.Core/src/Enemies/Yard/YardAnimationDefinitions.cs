using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Yard;

/// <summary>An entry in <see cref="YardTurnDefinitions.Turns"/>.</summary>
/// <param name="Lookahead">How far ahead of the body the surface is probed, in pixels.</param>
/// <param name="OutsideTurnAnimation">The animation the outside turn plays.</param>
/// <param name="InsideTurnAnimation">The animation the inside turn plays.</param>
internal readonly partial record struct YardTurnDefinition(
    Offset16<RoomPixels> Lookahead,
    YardSegment OutsideTurnAnimation,
    YardSegment InsideTurnAnimation);

/// <summary>
/// What Yard does at a corner, and what it does instead while turns are suppressed.
/// </summary>
internal static partial class YardTurnDefinitions
{
    /// <summary>What each crawl does when it meets a corner, by the direction it is crawling in.</summary>
    internal static readonly IdentityTable<YardDirection, YardTurnDefinition> Turns = new(new Dictionary<YardDirection, YardTurnDefinition>
    {
        [YardDirection.OnFloorMovingLeft]  = new(new Offset16<RoomPixels>(-7,  0), YardSegment.OutsideTurnOnFloorMovingLeft,   YardSegment.InsideTurnOnFloorMovingLeft),
        [YardDirection.OnRightWallMovingDown] = new(new Offset16<RoomPixels>(0,  7), YardSegment.OutsideTurnOnRightWallMovingDown, YardSegment.InsideTurnOnRightWallMovingDown),
        [YardDirection.OnCeilingMovingRight] = new(new Offset16<RoomPixels>(7,  0), YardSegment.OutsideTurnOnCeilingMovingRight, YardSegment.InsideTurnOnCeilingMovingRight),
        [YardDirection.OnLeftWallMovingUp]  = new(new Offset16<RoomPixels>(0, -7), YardSegment.OutsideTurnOnLeftWallMovingUp,  YardSegment.InsideTurnOnLeftWallMovingUp),

        [YardDirection.OnFloorMovingRight]  = new(new Offset16<RoomPixels>(7,  0), YardSegment.OutsideTurnOnFloorMovingRight,  YardSegment.InsideTurnOnFloorMovingRight),
        [YardDirection.OnLeftWallMovingDown]  = new(new Offset16<RoomPixels>(0,  7), YardSegment.OutsideTurnOnLeftWallMovingDown,  YardSegment.InsideTurnOnLeftWallMovingDown),
        [YardDirection.OnCeilingMovingLeft]  = new(new Offset16<RoomPixels>(-7,  0), YardSegment.OutsideTurnOnCeilingMovingLeft,  YardSegment.InsideTurnOnCeilingMovingLeft),
        [YardDirection.OnRightWallMovingUp]   = new(new Offset16<RoomPixels>(0, -7), YardSegment.OutsideTurnOnRightWallMovingUp,   YardSegment.InsideTurnOnRightWallMovingUp),
    });

    /// <summary>
    /// What a crawl does while turns are suppressed — which animation it shows while
    /// surface is still available and which it starts the moment surface runs out.
    /// </summary>
    internal static readonly Dictionary<YardDirection, YardSuppressedCrawl> SuppressedCrawls =
        new Dictionary<YardDirection, YardSuppressedCrawl>
        {
            [YardDirection.OnFloorMovingLeft] = new(YardSegment.CrawlingOnRightWallMovingDown, YardSegment.CrawlingOnLeftWallMovingUp),
            [YardDirection.OnCeilingMovingRight] = new(YardSegment.CrawlingOnLeftWallMovingUp, YardSegment.CrawlingOnRightWallMovingDown),
            [YardDirection.OnFloorMovingRight] = new(YardSegment.CrawlingOnLeftWallMovingDown, YardSegment.CrawlingOnRightWallMovingUp),
            [YardDirection.OnCeilingMovingLeft] = new(YardSegment.CrawlingOnRightWallMovingUp, YardSegment.CrawlingOnLeftWallMovingDown),
        };
}
