namespace SuperMetroid.Core.World;

/// <summary>A room's main routine, run once a frame while Samus is in the room.</summary>
internal interface IRoomMain
{
    RoomMainOutcome Run(RoomMainUpdate update);
}
