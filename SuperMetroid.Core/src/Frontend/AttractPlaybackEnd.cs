namespace SuperMetroid.Core.Frontend;

/// <summary>
/// How an attract demo's playback ended: it ran to its end, or the player cancelled it.
/// </summary>
public enum AttractPlaybackEnd
{
    Completed,
    Cancelled,
}
