using SuperMetroid.Core;
using SuperMetroid.Core.Enemies.Elevator;
using SuperMetroid.Core.Samus.Movement;

namespace SuperMetroid.Core.World;

internal readonly partial record struct SamusElevatorFooting(bool Moving, DoorBlockMeeting DoorBlocks) : IStateGraphNode
{
    /// <summary>
    /// Every status except Inactive counts as moving; door-block handling comes from that status.
    /// </summary>
    internal static SamusElevatorFooting Of(ElevatorActorStatus status) =>
        new(Moving: status != ElevatorActorStatus.Inactive, DoorBlocks: ElevatorDoorBlocks.FacingForward(status));
}
