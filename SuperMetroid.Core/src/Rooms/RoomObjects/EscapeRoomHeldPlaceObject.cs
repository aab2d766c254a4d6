/*
 * Gives the escape room's held place a per-step update that only checks that its place is not
 * null.
 */
namespace SuperMetroid.Core.Rooms.RoomObjects;

sealed partial class EscapeRoomHeldPlaceObject : RoomObjectBehaviour
{
    internal override void Update(RoomObjectPlace place, RoomObjectStepContext context)
    {
        Ensure.NotNull(place);
    }
}
