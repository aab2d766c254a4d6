namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>What the Torizo is doing, as its behaviour reads it each update.</summary>
public enum TorizoPhase
{
    Falling,
    Idle,
    Active,
    WaitForHandTrigger,
    GoldenWaitForSamus,
    GoldenActive,
}
