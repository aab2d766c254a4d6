/*
 * Works out one step of sliding the camera onto a screen boundary during a door transition, along
 * X or Y depending on the door direction. Each call moves the camera one pixel. Feeding the
 * returned position back in brings it closer to a boundary until the offset within the screen is
 * zero, and then Completed is true.
 */
namespace SuperMetroid.Core.World;

using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Spatial;

[StateGraph]
internal readonly partial record struct DoorCameraAlignmentState(
    Position16<RoomPixels> CameraPosition,
    bool Completed)
{
    public static DoorCameraAlignmentState Step(
        DoorDirection direction,
        Position16<RoomPixels> camera)
    {
        bool alignsHorizontally = RoomLoader.DoorTransitionAlignsX(direction);
        int offset = RoomGridConversions.OffsetWithinScreen(alignsHorizontally ? camera.X : camera.Y);
        if (offset == 0)
        {
            // Already on a boundary, so the camera is returned unchanged.
            return new DoorCameraAlignmentState(camera, Completed: true);
        }

        // An offset of 0x80 or more moves right or down toward the next screen, and a smaller
        // offset moves left or up. For example, 0x90 steps right and 0x30 steps left.
        bool pastCenter = offset >= 0x80;
        Offset16<RoomPixels> delta = alignsHorizontally
            ? new Offset16<RoomPixels>(
                TowardDirection.Toward(
                    1,
                    pastCenter ? HorizontalDirection.Right : HorizontalDirection.Left),
                0)
            : new Offset16<RoomPixels>(
                0,
                TowardDirection.Toward(
                    1,
                    pastCenter ? VerticalDirection.Down : VerticalDirection.Up));

        return new DoorCameraAlignmentState(camera + delta, Completed: false);
    }
}
