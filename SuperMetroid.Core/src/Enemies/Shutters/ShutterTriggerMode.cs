/*
 * Five shutter trigger modes; HorizontalProximity is 0, the default.
 */
namespace SuperMetroid.Core.Enemies.Shutters;

public enum ShutterTriggerMode
{
    HorizontalProximity,
    Immediate,
    OneShotReaction,
    RepeatableReaction,
    Timer
}
