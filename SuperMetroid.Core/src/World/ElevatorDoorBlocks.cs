using SuperMetroid.Core.Enemies.Elevator;
using SuperMetroid.Core.Samus.Movement;

namespace SuperMetroid.Core.World;

/// <summary>
/// How Samus meets the elevator's door block, depending on whether the car
/// is <see cref="ElevatorActorStatus.Departing">departing</see>.
/// </summary>
internal static partial class ElevatorDoorBlocks
{
    /// <summary>
    /// While the car is departing Samus contacts it; otherwise she is
    /// carried past by the elevator.
    /// </summary>
    internal static DoorBlockMeeting FacingForward(ElevatorActorStatus status)
        => status == ElevatorActorStatus.Departing
        ? DoorBlockMeeting.Contacts
        : DoorBlockMeeting.CarriedPastByElevator;

    /// <summary>
    /// This class holds no state, so only its name is registered. It has no writer, reader or child
    /// visitor.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(ElevatorDoorBlocks))) { return; }
        __registry.Name(typeof(ElevatorDoorBlocks),
            new StateGraphName("SuperMetroid.Core.World.ElevatorDoorBlocks"));
    }
}
