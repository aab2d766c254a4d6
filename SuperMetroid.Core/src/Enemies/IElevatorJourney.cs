/*
 * A getter-only view of an elevator actor: five read-only values, including a nullable arrival
 * place, and four parameterless commands for door contact, resuming from pause, preparing arrival
 * and resetting status.
 */
using SuperMetroid.Core.Enemies.Elevator;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies;

internal interface IElevatorJourney
{
    ElevatorActorStatus ElevatorStatus { get; }
    ElevatorArming DoorArming { get; }
    VerticalDirection ElevatorTravel { get; }
    bool ElevatorRunsSamusMovement { get; }
    RoomEnemyPlace? ArrivalElevator { get; }
    void PublishElevatorDoorContact();
    void ResumeFromPause();
    void PrepareElevatorArrival();
    void ResetStatus();
}
