/*
 * Declares elevator frame events, actor statuses, arming sources and the single idle segment.
 */
namespace SuperMetroid.Core.Enemies.Elevator;

public enum ElevatorFrameEvent
{
	DepartureStarted,
	ArrivalReturnStarted,
	ArrivalCompleted
}

public enum ElevatorActorStatus
{
	Inactive,
	Departing,
	BeginArrivalReturn,
	ReturningToRest
}

/// <summary>
/// None, value 0, is the default arming when a field is left unset.
/// </summary>
public enum ElevatorArming
{
	None,
	DoorContact,
	DoorLoad
}

internal enum ElevatorSegment
{
	Idle
}
