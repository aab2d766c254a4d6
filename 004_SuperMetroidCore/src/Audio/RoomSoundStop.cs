namespace SuperMetroid.Core.Audio;

/// <summary>
/// The stops of library 3's looping sound effects, each keyed in RoomSoundStopKeys.
/// The cartridge command tables name the same sounds otherwise; their names follow, each for the
/// keyed sound at the same place in command order.
/// </summary>
public enum RoomSoundStop
{
    Any,
    SpeedBoosterOrElevator,

    Unknown31 = Any,
    ExtinguishingFires = SpeedBoosterOrElevator,
}
