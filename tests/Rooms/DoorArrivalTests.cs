using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Tests.Rooms;

public class DoorArrivalTests
{
    [Fact]
    public void EachDoorArrivesOnTheScreenThatHoldsItsBlock()
    {
        // The camera opens on the arrival screen, so the door Samus comes through lies on it.
        Assert.All(DoorDefinitions.Definitions.Where(door => door.RoomObjectBlock is not null), door =>
        {
            Position16<RoomPixels> block = door.RoomObjectBlock!.Value.ToRoomPixels();
            Assert.Equal((RoomGridConversions.PixelToScreen(block.X), RoomGridConversions.PixelToScreen(block.Y)),
                ((int)door.DestinationScreen.X, (int)door.DestinationScreen.Y));
        });
    }
}
