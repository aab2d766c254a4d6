/*
 * Checks DoorCapAxes.Of, which maps a door's orientation to the axis of its cap. Left and right
 * doors are vertical, and up and down doors are horizontal.
 */
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Tests.Rooms;

public class DoorCapAxesTests
{
    [Fact]
    public void SideDoorsCapAlongTheVerticalAndFloorDoorsAlongTheHorizontal()
    {
        Assert.Equal(Axis.Vertical, DoorCapAxes.Of(ColoredDoorOrientation.Left));
        Assert.Equal(Axis.Vertical, DoorCapAxes.Of(ColoredDoorOrientation.Right));
        Assert.Equal(Axis.Horizontal, DoorCapAxes.Of(ColoredDoorOrientation.Up));
        Assert.Equal(Axis.Horizontal, DoorCapAxes.Of(ColoredDoorOrientation.Down));
        // A value outside the enum throws instead of falling back to some axis.
        Assert.Throws<ArgumentOutOfRangeException>(() => DoorCapAxes.Of((ColoredDoorOrientation)99));
    }
}
