/*
 * Hooks the Wrecked Ship attic held place into room-object setup, where it reports its kind and
 * passes the work to its family setup.
 */
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Rooms.RoomObjects;

internal sealed partial record WreckedShipAtticHeldPlaceSetup : RoomObjectPlacementSetup
{
    internal override RoomObjectKind Kind => RoomObjectKind.WreckedShipAtticHeldPlace;

    internal override void SetUp(IRoomObjectFamilySetups setups) =>
        setups.SetUpWreckedShipAtticHeldPlace();
}

internal sealed partial class WreckedShipAtticHeldPlaceObject : RoomObjectBehaviour
{
    /// <summary>
    /// Each step only checks that place is not null and changes nothing.
    /// </summary>
    internal override void Update(RoomObjectPlace place, RoomObjectStepContext context)
    {
        Ensure.NotNull(place);
    }
}
