namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>The phase of a blue door cap: closed, opening or closing.</summary>
public enum BlueDoorCapPhase
{
    Closed,
    Opening,
    Closing,
}
