namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// Value equality: two steps are equal when Fraction and FrameCompleted both match.
/// </summary>
public readonly partial record struct SamusRainbowFractionStep(RainbowFramePart Fraction, bool FrameCompleted);
