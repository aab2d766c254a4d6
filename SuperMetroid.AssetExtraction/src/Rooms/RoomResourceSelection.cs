/*
 * Three lists of room resources: twenty-five palette sets, seventeen character sets and fourteen
 * block sets.
 */
namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Values are implicit from zero, so inserting a member shifts every later value.
/// </summary>
public enum RoomPaletteSet
{
    UpperCrateria, RedCrateria, LowerCrateria, OldTourian, WreckedShipPowerOn, WreckedShipPowerOff,
    GreenBlueBrinstar, RedBrinstarKraid, StatuesHall, HeatedNorfair, UnheatedNorfair, SandlessMaridia,
    SandyMaridia, Tourian, MotherBrain, BlueCeres, WhiteCeres, MapStatues, WreckedShipMapPowerOff,
    BlueRefill, YellowRefill, SaveStation, Kraid, Crocomire, Draygon
}

public enum RoomCharacterSet
{
    UpperCrateria, LowerCrateria, WreckedShip, GreenBlueBrinstar, RedBrinstarKraidStatuesHall,
    Norfair, SandlessMaridia, SandyMaridia, Tourian, Ceres, CeresElevator, CeresRidley,
    UtilityRoomStatues, Kraid, Crocomire, Draygon, TourianStatueGhost
}

/// <summary>
/// Shared names match RoomCharacterSet's values only up to Ceres at nine; after that they differ,
/// for example UtilityRoomStatues is ten here and twelve in RoomCharacterSet.
/// </summary>
public enum RoomBlockSet
{
    UpperCrateria, LowerCrateria, WreckedShip, GreenBlueBrinstar, RedBrinstarKraidStatuesHall,
    Norfair, SandlessMaridia, SandyMaridia, Tourian, Ceres, UtilityRoomStatues, Kraid,
    Crocomire, Draygon
}
