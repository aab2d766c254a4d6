/*
 * Models a station's operation as a closed set of phases: two shared parameterless singletons,
 * plus two phases that each carry the StationAccessUse they concern.
 */
namespace SuperMetroid.Core.Rooms.RoomObjects;

[StateGraph]
internal abstract partial record StationOperationPhase
{
    /// <summary>
    /// Private, so only the nested records can derive and the set of phases stays closed.
    /// </summary>
    private StationOperationPhase()
    {
    }

    internal static StationOperationPhase Idle { get; } = new IdlePhase();

    internal static StationOperationPhase AwaitingMapUnpause { get; } = new AwaitingMapUnpausePhase();

    private sealed partial record IdlePhase : StationOperationPhase
    {
    }

    private sealed partial record AwaitingMapUnpausePhase : StationOperationPhase
    {
    }

    internal sealed partial record InUse(StationAccessUse Use) : StationOperationPhase
    {
    }

    internal sealed partial record TouchAccepted(StationAccessUse Use) : StationOperationPhase
    {
    }
}
