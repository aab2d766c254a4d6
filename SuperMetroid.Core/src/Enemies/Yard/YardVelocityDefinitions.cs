using System.Collections.Immutable;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Yard;

/// <summary>
/// The fixed velocities of Yard's movements.
/// </summary>
public static partial class YardVelocityDefinitions
{
    /// <summary>
    /// The crawl speed while aggressive: nine quarters of a pixel.
    /// </summary>
    internal static readonly SignedEightEight AggressiveCrawlSpeed = SignedEightEight.FromPixelFraction(9, 4);

    /// <summary>
    /// Where Yard is headed, horizontally and vertically, while crawling in each direction.
    /// </summary>
    internal static readonly IdentityTable<YardDirection, YardCrawlHeading> Headings = new(
        new Dictionary<YardDirection, YardCrawlHeading>
        {
            [YardDirection.OnLeftWallMovingUp] = new(HorizontalDirection.Left, VerticalDirection.Up),
            [YardDirection.OnLeftWallMovingDown] = new(HorizontalDirection.Left, VerticalDirection.Down),
            [YardDirection.OnRightWallMovingUp] = new(HorizontalDirection.Right, VerticalDirection.Up),
            [YardDirection.OnRightWallMovingDown] = new(HorizontalDirection.Right, VerticalDirection.Down),
            [YardDirection.OnCeilingMovingLeft] = new(HorizontalDirection.Left, VerticalDirection.Up),
            [YardDirection.OnCeilingMovingRight] = new(HorizontalDirection.Right, VerticalDirection.Up),
            [YardDirection.OnFloorMovingLeft] = new(HorizontalDirection.Left, VerticalDirection.Down),
            [YardDirection.OnFloorMovingRight] = new(HorizontalDirection.Right, VerticalDirection.Down),
        });
}
