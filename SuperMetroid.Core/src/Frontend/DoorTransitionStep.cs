namespace SuperMetroid.Core.Frontend;

/// <summary>The legs of the door transition phase: entering the door, beginning the transition, and running it.</summary>
public enum DoorTransitionStep
{
    EnteringDoor,
    BeginningTransition,
    Transitioning,
}
