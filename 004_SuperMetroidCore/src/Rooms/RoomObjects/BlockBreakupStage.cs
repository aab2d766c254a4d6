namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>
/// Gone is the final stage, following Rock, Pieces and Dust.
/// </summary>
internal enum BlockBreakupStage
{
    Rock,
    Pieces,
    Dust,
    Gone,
    Closed,
    FirstLightCrack,
    Fragments,
    HeavyCracking,
    LightCracking,
    MediumCracking,
    OpenedHalf,
    SecondLightCrack,
    VeryLightCracking,
}
