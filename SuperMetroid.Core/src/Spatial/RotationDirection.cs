namespace SuperMetroid.Core.Spatial;

/// <summary>
/// Which way a turn goes. Counterclockwise adds to an angle and clockwise subtracts (see
/// <see cref="TrigonometryAngle.TurnedBySteps(int, RotationDirection)"/>), so Forward, the way of
/// growing angles, is Counterclockwise.
/// </summary>
public enum RotationDirection
{
    Clockwise,
    Counterclockwise,
    CounterClockwise = Counterclockwise,
    Anticlockwise = Counterclockwise,
    Forward = Counterclockwise,
}
