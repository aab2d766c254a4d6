/*
 * Enumerations for the Rinkas in the Mother Brain room: the action each one is in, the cues and
 * segments of its animation, and eleven named spawn points numbered 0 to 10 from FarRightUpper to
 * Leftmost.
 */
namespace SuperMetroid.Core.Bosses.MotherBrain;

public enum RinkaAction
{
    AimDelay,
    DeathRespawnDelay,
    WatchForLeavingViewport,
    Flying,
}

internal enum RinkaCueKind
{
    Fire,
    Hide,
    HideAndProcessOffScreen,
}

internal enum RinkaSegment
{
    Ordinary,
    Spin,
    KeptRunningOffScreen,
}

public enum RinkaSpawnPoint
{
    FarRightUpper,
    FarRightLower,
    RightUpper,
    RightLower,
    CentreUpper,
    CentreLower,
    LeftUpper,
    LeftLower,
    FarLeftUpper,
    FarLeftLower,
    Leftmost,
}
