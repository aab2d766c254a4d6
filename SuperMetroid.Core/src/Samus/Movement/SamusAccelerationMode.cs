namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// How Samus's run speed changes: accelerating (the resting mode, when nothing is to be bled off), decelerating, or turning.
/// </summary>
public enum SamusAccelerationMode
{
    Accelerating,
    Decelerating,
    Turning,
    NoAcceleration = Accelerating,
    NotAccelerating = Accelerating,
}
