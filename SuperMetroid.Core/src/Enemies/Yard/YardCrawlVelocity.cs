/*
 * Builds a room-pixel velocity from one crawl speed, applying that speed to both axes through the
 * heading looked up for the given direction.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Yard;

public static partial class YardCrawlVelocity
{
    public static PixelVelocity<RoomPixels> Apply(SignedEightEight speed, YardDirection direction)
    {
        var heading = YardVelocityDefinitions.Headings[direction];
        return new PixelVelocity<RoomPixels>(
            TowardDirection.Toward(speed, heading.Horizontal),
            TowardDirection.Toward(speed, heading.Vertical)
        );
    }
}
