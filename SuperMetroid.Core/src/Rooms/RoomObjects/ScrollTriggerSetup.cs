/*
 * Reports this placement as a scroll trigger and, when set up, passes its scroll change to the
 * scroll-trigger setup.
 */
namespace SuperMetroid.Core.Rooms.RoomObjects;

internal sealed partial record ScrollTriggerSetup(RoomScrollChange Change) : RoomObjectPlacementSetup 
{
    internal override RoomObjectKind Kind => RoomObjectKind.ScrollTrigger;

    internal override void SetUp(IRoomObjectFamilySetups setups) => setups.SetUpScrollTrigger(Change);
}
