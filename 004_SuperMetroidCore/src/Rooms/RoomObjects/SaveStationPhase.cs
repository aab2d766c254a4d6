namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>The phase of a save station.</summary>
public enum SaveStationPhase
{
    Inactive,
    Idle,
    Touched,
    AwaitingConfirmation,
    Animating,
    AwaitingCompletionMessageClose,
}
