namespace SuperMetroid.Core.Audio;

/// <summary>
/// The stops of library 2's looping sound effects, each keyed in EnemySoundStopKeys.
/// The cartridge command tables name the same sounds otherwise; their names follow, each for the
/// keyed sound at the same place in command order.
/// </summary>
public enum EnemySoundStop
{
    Any,
    Elevatube,

    Unknown_1 = Any,
    Unknown_0 = Elevatube,
}
