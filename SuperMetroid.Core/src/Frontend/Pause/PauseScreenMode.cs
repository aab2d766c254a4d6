/*
 * Names the pause screen's map and equipment modes, and the map indicator's pulse segment and cue.
 */
namespace SuperMetroid.Core.Frontend.Pause;

public enum PauseScreenMode
{
    Map,
    Equipment,
}

enum MapIndicatorSegment
{
    Pulse,
}

enum MapIndicatorCue
{
    PulseCompleted,
}
