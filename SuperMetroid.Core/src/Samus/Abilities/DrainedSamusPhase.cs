namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>
/// Where Samus is while drained by the rainbow beam and after it.
/// </summary>
public enum DrainedSamusPhase
{
    Inactive,
    RainbowBeamLocked,
    WaitingForFallingCue,
    Falling,
    OnFloor,
    Standing,
    Crouching,
    Releasing,
    None = Inactive,
}
