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
}
