/*
 * Declares the enums that name a room's graphics set and classify slope shapes, which have no
 * behaviour of their own here.
 */
using System;

namespace SuperMetroid.Core.Rooms.LevelData;

/// <summary>
/// Values follow declaration order, UpperCrateria 0 through Draygon 28, so inserting or reordering
/// members shifts every later value.
/// </summary>
public enum RoomGraphicsSet
{
    UpperCrateria,
    RedCrateria,
    LowerCrateria,
    OldTourian,
    WreckedShipPowerOn,
    WreckedShipPowerOff,
    GreenBlueBrinstar,
    RedBrinstarKraid,
    StatuesHall,
    HeatedNorfair,
    UnheatedNorfair,
    SandlessMaridia,
    SandyMaridia,
    Tourian,
    MotherBrain,
    BlueCeres,
    WhiteCeres,
    BlueCeresElevator,
    WhiteCeresElevator,
    BlueCeresRidley,
    WhiteCeresRidley,
    MapStatues,
    WreckedShipMapPowerOff,
    BlueRefill,
    YellowRefill,
    SaveStation,
    Kraid,
    Crocomire,
    Draygon,
}

/// <summary>
/// Chooses which shape description applies to a slope, a square shape or a profile.
/// </summary>
public enum SlopeShapeKind
{
    Square,
    Profile,
}

/// <summary>
/// Values run 0 for BottomHalf through 4 for Full.
/// </summary>
public enum SquareSlopeShape
{
    BottomHalf,
    RightHalf,
    BottomRightQuarter,
    AllButTopLeft,
    Full,
}
