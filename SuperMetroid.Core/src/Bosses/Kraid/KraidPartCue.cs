namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>The cues Kraid's part animations send.</summary>
internal enum KraidPartCue
{
    StepLeft,
    WalkReachesEnd,
    WalkPlaysOn,
    StepRight,
    RaiseBody,
    LowerBodyAndShake,
    StepSound,
    ArmSwingBegins,
    ArmReachesPause,
    SlowArmBelowHalfHealth,
}
