namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>What closes behind Samus as she comes through a door.</summary>
public enum DoorClosingBehavior
{
    None,
    BlueDoorCloses,
    EscapeGateCloses,
}
