namespace SuperMetroid.Core.Enemies.MorphBallEye;

/// <summary>
/// The native beam state selecting its final initial draw pose.
/// </summary>
[StateGraph]
public enum MorphBallEyeBeamPhase
{
    /// <summary>
    /// Widening from a zero-width line.
    /// </summary>
    Initial,
    /// <summary>
    /// Widening from half the full width at the eye.
    /// </summary>
    Close,
    /// <summary>
    /// Ready to follow a viable target without flashing the eye.
    /// </summary>
    Path,
    /// <summary>
    /// Selected during the native blink, whose square/line processing can skip drawing.
    /// </summary>
    Blink,
    /// <summary>
    /// Still homing after native null-beam adjustment has widened the beam.
    /// </summary>
    Widened,
    /// <summary>
    /// Suppresses the solid rectangle; reset and invisible beams use this state.
    /// </summary>
    Hit
}
