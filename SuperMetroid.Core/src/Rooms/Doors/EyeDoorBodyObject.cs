/*
 * Middle eye-door part that stays open behind Samus once its door is opened for good, else leaves
 * on its next update.
 */
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Rooms.Doors;

internal sealed partial class EyeDoorBodyObject(
    EyeDoorOrientation orientation,
    PlacedDoor door
) : EyeDoorPartObject(new EyeDoorPart(EyeDoorBodyPart.Middle, orientation), door), IDoorBehindSamus
{
    public bool StaysOpenBehindSamus(Func<LockedDoor, bool> openedForGood) =>
        Door.IsOpenedForGood(openedForGood);

    public void CloseBehindSamus() => LeaveOnNextUpdate();
}
