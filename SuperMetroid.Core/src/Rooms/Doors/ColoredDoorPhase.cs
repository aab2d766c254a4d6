namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>The phase of a coloured door: placed, waiting, flashing after a hit, opening or closing.</summary>
public enum ColoredDoorPhase
{
    Placed,
    Waiting,
    Flashing,
    Opening,
    Closing,
}
