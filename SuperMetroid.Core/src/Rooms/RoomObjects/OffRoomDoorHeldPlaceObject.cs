/*
 * A room-object behaviour whose per-step update only requires a non-null place and ignores the
 * step context.
 */
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Rooms.RoomObjects;

[StateGraph(typeof(global::SuperMetroid.Core.Rooms.RoomObjects.OffRoomDoorHeldPlaceObject), "SuperMetroid.Core.Rooms.RoomObjects.OffRoomDoorHeldPlaceObject")]
[StateGraph]
[StateGraphConstructor(typeof(SuperMetroid.Core.World.RoomObjectSetupContext))]
internal sealed partial class OffRoomDoorHeldPlaceObject : RoomObjectBehaviour
{
    /// <summary>
    /// Ensure.NotNull is the whole body, so this update reads and changes no state.
    /// </summary>
    internal override void Update(RoomObjectPlace place, RoomObjectStepContext context) => Ensure.NotNull(place, nameof(place));
}
