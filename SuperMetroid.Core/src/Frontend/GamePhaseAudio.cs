namespace SuperMetroid.Core.Frontend;

/// <summary>
/// How a running phase's frame treats audio: as any frame, as a pause screen that publishes the held
/// input after it, or as a door transition, with its sounds enabled or not.
/// </summary>
public enum GamePhaseAudio
{
    Ordinary,
    PublishesHeldInputAfterPause,
    DoorTransition,
    DoorTransitionSoundsDisabled,
}
