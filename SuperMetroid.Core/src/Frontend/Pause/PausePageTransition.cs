namespace SuperMetroid.Core.Frontend.Pause;

/// <summary>
/// One step of the pause screen's move between the equipment page and the map:
/// the page it moves to and the stage the move has reached.
/// </summary>
internal readonly partial record struct PausePageTransition(
    PauseScreenMode Destination,
    PausePageTransitionStage Stage);
