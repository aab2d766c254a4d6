using SuperMetroid.Core;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>
/// A save station setup. <see cref="SaveStationPlace"/> says where the save
/// station sits inside the setup's cells — the one thing the setup adds to
/// the baseline <see cref="RoomObjectKind.SaveStation"/> shape. The setup is
/// pure data; <see cref="RoomObjectPlacementSetup.Kind"/> reports the kind and
/// the consumer rebuilds the object.
/// </summary>
internal sealed partial record SaveStationSetup(SaveStationPlace SavesAt) : RoomObjectPlacementSetup, IStateGraphNode
{
    /// <summary>
    /// The kind is fixed; save station setups differ only in SavesAt.
    /// </summary>
    internal override RoomObjectKind Kind => RoomObjectKind.SaveStation;

    /// <summary>
    /// Only the place is passed on; the rest comes from the kind's baseline shape.
    /// </summary>
    internal override void SetUp(IRoomObjectFamilySetups setups) =>
        setups.SetUpSaveStation(SavesAt);
}
