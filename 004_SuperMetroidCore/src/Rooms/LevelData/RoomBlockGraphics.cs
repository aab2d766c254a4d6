using System;

namespace SuperMetroid.Core.Rooms.LevelData;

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
/// Both = 3. Since None is 0, HasFlag(None) is always true, so test for a real flag instead.
/// </summary>
[Flags]
public enum BlockMirroring
{
    None = 0,
    Horizontal = 1,
    Vertical = 2,
    Both = Horizontal | Vertical,
}

/// <summary>
/// Chooses which shape description applies to a slope, a square shape or a profile.
/// </summary>
public enum SlopeShapeKind
{
    Square,
    Profile,
}

public enum SquareSlopeShape
{
    BottomHalf,
    RightHalf,
    BottomRightQuarter,
    AllButTopLeft,
    Full,
}
