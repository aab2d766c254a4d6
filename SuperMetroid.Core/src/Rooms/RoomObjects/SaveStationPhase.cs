namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>The phase of a save station.</summary>
public enum SaveStationPhase
{
    Inactive,
    /// <summary>The same as <see cref="Inactive"/>: the idle pod a touch can start the save from.</summary>
    Idle = Inactive,
    Touched,
    AwaitingConfirmation,
    Animating,
    AwaitingCompletionMessageClose,
}
