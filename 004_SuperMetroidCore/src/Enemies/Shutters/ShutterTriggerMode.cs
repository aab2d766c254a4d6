namespace SuperMetroid.Core.Enemies.Shutters;

internal enum ShutterTriggerMode
{
    HorizontalProximity,
    Immediate,
    OneShotReaction,
    RepeatableReaction,
    Timer
}
