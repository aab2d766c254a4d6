/*
 * Names the drawn looks of several room object families: Botwoon's wall, Chozo statues, the
 * downward gate and its triggers, escape animals, the Mother Brain escape gate and the noob tube.
 */
namespace SuperMetroid.Core.Rooms.RoomObjects;

internal enum BotwoonWallDraw
{
    Clear,
}

internal enum ChozoStatueDraw
{
    ClearSlopeAccess,
    BlockSlopeAccess,
    LowerNorfairClearedHand,
}

/// <summary>
/// The column looks run from Open through QuarterLowered, HalfLowered, ThreeQuartersLowered and
/// FullyLowered to Closed at 0–5, and the triggers follow at 6–13.
/// </summary>
internal enum DownwardGateDraw
{
    Open,
    QuarterLowered,
    HalfLowered,
    ThreeQuartersLowered,
    FullyLowered,
    Closed,
    TriggerBlueLeft,
    TriggerBlueRight,
    TriggerRedLeft,
    TriggerRedRight,
    TriggerGreenLeft,
    TriggerGreenRight,
    TriggerYellowLeft,
    TriggerYellowRight,
}

internal enum EscapeAnimalDraw
{
    Cracking,
    Breaking,
    Crumbling,
    Blank,
}

internal enum MotherBrainEscapeGateDraw
{
    Open,
    HalfClosed,
    Closed,
}

internal enum NoobTubeDraw
{
    Intact,
    Cracking,
    UpperRowsOpen,
    LowerRowsOpen,
    Opened,
}
