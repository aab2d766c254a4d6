namespace SuperMetroid.Core.World;

/// <summary>What a room's main routine asks of the frame that ran it.</summary>
public enum RoomMainOutcome
{
    None,
    CeresElevatorTookSamus,
}
