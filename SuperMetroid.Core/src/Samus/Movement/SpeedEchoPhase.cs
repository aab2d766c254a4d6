namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// The speed echo phase: Departing, CapturingFirst, CapturingSecond.
/// </summary>
public enum SpeedEchoPhase
{
    Departing,
    CapturingFirst,
    CapturingSecond,
}
