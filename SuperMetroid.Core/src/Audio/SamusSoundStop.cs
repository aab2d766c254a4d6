namespace SuperMetroid.Core.Audio;

/// <summary>
/// The stops of Samus's looping sound effects, library 1, each keyed in SamusSoundStopKeys.
/// </summary>
public enum SamusSoundStop
{
    Any,
    Xray,
    WaveSpecialAttack,
    SpinJump,
    ScrewAttack,
}
