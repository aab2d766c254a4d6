namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>The phase of a grey door: placed, locked, flashing, opening, held open or closing.</summary>
public enum GreyDoorPhase
{
    Placed,
    Locked,
    Flashing,
    Opening,
    HeldOpen,
    Closing,
}
