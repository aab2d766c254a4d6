namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>The phase of the speed booster lava escape.</summary>
public enum SpeedBoosterEscapePhase
{
    Starting,
    WaitingForSpeedBooster,
    WaitingForSamusLeft,
    AdvancingLava,
}
