/*
 * Abstract base whose subclasses implement Update to act on a placed room object.
 */
namespace SuperMetroid.Core.Rooms.RoomObjects;

internal abstract partial class RoomObjectBehaviour
{
    internal abstract void Update(RoomObjectPlace place, RoomObjectStepContext context);
}
