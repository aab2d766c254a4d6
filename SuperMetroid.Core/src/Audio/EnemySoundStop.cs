namespace SuperMetroid.Core.Audio;

/// <summary>
/// The stops of library 2's looping sound effects, each keyed in EnemySoundStopKeys.
/// </summary>
public enum EnemySoundStop
{
    Any,
    Elevatube,
}
