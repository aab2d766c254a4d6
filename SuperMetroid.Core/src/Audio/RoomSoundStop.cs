namespace SuperMetroid.Core.Audio;

/// <summary>
/// The stops of library 3's looping sound effects, each keyed in RoomSoundStopKeys.
/// </summary>
public enum RoomSoundStop
{
    Any,
    SpeedBoosterOrElevator,
}
