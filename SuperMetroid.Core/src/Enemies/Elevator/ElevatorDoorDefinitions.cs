/*
 * Holds the frame count for the downward elevator's door delay.
 */
namespace SuperMetroid.Core.Enemies.Elevator;

public static partial class ElevatorDoorDefinitions {
    public const int DownwardsElevatorDelayFrames = 48;
}
