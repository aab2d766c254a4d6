/*
 * Room object behaviour that, after a null check on its place, deletes its own room object the
 * first time it updates.
 */
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Areas.Ceres;

internal sealed partial class CeresElevatorDoorSealObject : RoomObjectBehaviour
{
    internal override void Update(
        RoomObjectPlace place,
        RoomObjectStepContext context)
    {
        Ensure.NotNull(place, nameof(place));

        context.RoomObjects.DeleteObject(place);
    }
}
