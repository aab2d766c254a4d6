/*
 * Places a downward gate shot block: Kind names its object kind, and SetUp hands the trigger to
 * the setups' shot-block method.
 */
using System.Collections.Immutable;

namespace SuperMetroid.Core.Rooms.RoomObjects;

internal sealed partial record DownwardGateShotBlockSetup(DownwardGateTrigger Trigger)
    : RoomObjectPlacementSetup
{
    internal override RoomObjectKind Kind => RoomObjectKind.DownwardGateShotBlock;

    internal override void SetUp(IRoomObjectFamilySetups setups)
        => setups.SetUpDownwardGateShotBlock(Trigger);
}
