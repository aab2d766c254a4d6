/*
 * Base room object for one part of an eye door: on entering a room it queues the part's closed
 * animation, then refreshes its activity, and hands subclasses the door's lock state.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Doors;

internal abstract class EyeDoorPartObject(EyeDoorPart part, PlacedDoor door) : RoomObject
{
    /// <summary>
    /// Read from the placed door once, when the object is built.
    /// </summary>
    protected LockedDoor Door { get; } = door.State;

    protected override void Enter(
        AnimatedObject animation,
        PositionedBody body,
        RoomLevel level,
        DeterministicRandom random,
        WanderingControl control,
        RoomObjectData data
    )
    {
        animation.Walker.Enqueue(part.ClosedAnimation);
        RefreshActivity();
    }
}
