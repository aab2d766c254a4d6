namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>
/// The shinespark phase: Inactive, Windup, Horizontal, Vertical, Diagonal, Crash, CrashHold, CrashFinish, Stored.
/// </summary>
public enum ShinesparkPhase
{
    Inactive,
    Windup,
    Horizontal,
    Vertical,
    Diagonal,
    Crash,
    CrashHold,
    CrashFinish,
    Stored,
}
