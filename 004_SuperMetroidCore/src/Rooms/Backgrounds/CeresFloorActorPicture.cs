namespace SuperMetroid.Core.Rooms.Backgrounds;

/// <summary>The pictures of the actors drawn on the Ceres turning floor.</summary>
public enum CeresFloorActorPicture
{
    ElevatorLight,
    ElevatorDark,
    BabyVertical,
    BabyRound,
    BabyHorizontal,
    WingsRaised,
    WingsLowered,
    ActBackground,
    BuildForeground,
    Crater0,
    Crater1,
    Crater2,
    FrontViewCloseDoor,
    RearViewCloseDoor,
    RearViewCloseDoorCool,
    SamusDownA,
    SamusDownB,
    SamusUpA,
    SamusUpB,
    SamusUpRest,
    Ship0,
    Ship1,
    StationAndRearView,
}
