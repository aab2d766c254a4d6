/*
 * Declares one setup call per room object family. All of them return void, and families that need
 * data take it as arguments, such as a variant, a lock, a place or a trigger.
 */
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Rooms.Scrolling;

namespace SuperMetroid.Core.Rooms.RoomObjects;

internal interface IRoomObjectFamilySetups
{
    /// <summary>
    /// The coloured door, eye door eye and eye door part setups each take a DoorLock.
    /// </summary>
    void SetUpColoredDoor(ColoredDoorVariant door, DoorLock lockedBy);
    void SetUpGreyDoor(GreyDoorVariant door, GreyDoorOpening opening);
    void SetUpScrollTrigger(RoomScrollChange change);
    void SetUpScrollExtension(ScrollExtension extension);
    void SetUpCollectible(PermanentCollectibleObject item, CollectibleIdentity collected);
    void SetUpEyeDoorEye(EyeDoorOrientation orientation, DoorLock lockedBy);
    void SetUpEyeDoorPart(EyeDoorPart part, DoorLock lockedBy);
    void SetUpDraygonCannon(DraygonWallCannonSetup setup);
    void SetUpSaveStation(SaveStationPlace savesAt);
    void SetUpAccessStation(StationAccessRule station);
    /// <summary>
    /// These parameterless setups give their family no per-object data.
    /// </summary>
    void SetUpElevatorPlatform();
    void SetUpMotherBrainGlass();
    void SetUpBombTorizoHand();
    void SetUpMetroidRoomClearance(WatchedMetroidRoom watches);
    void SetUpEscapeRoomHeldPlace();
    void SetUpSpeedBoosterEscape();
    void SetUpWreckedShipAtticHeldPlace();
    void SetUpNoobTube();
    void SetUpMotherBrainEscapeRoomGate();
    void SetUpDownwardGate();
    void SetUpDownwardGateShotBlock(DownwardGateTrigger trigger);
}
