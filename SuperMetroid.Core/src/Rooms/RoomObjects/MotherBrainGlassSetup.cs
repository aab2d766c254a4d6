/*
 * Identifies a Mother Brain glass placement by its kind and hands its setup to the family setups
 * object.
 */
namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>Places Mother Brain's glass tank.</summary>
internal sealed partial record MotherBrainGlassSetup : RoomObjectPlacementSetup
{
    internal override RoomObjectKind Kind => RoomObjectKind.MotherBrainGlass;

    internal override void SetUp(IRoomObjectFamilySetups setups)
    {
        // The record has no fields, so no placement data is forwarded.
        setups.SetUpMotherBrainGlass();
    }
}
