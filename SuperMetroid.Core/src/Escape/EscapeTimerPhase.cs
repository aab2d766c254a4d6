namespace SuperMetroid.Core.Escape;

/// <summary>Where the escape timer stands: still, starting, waiting, counting at the centre of the screen, moving into its corner and counting there, stopped at time up, or run out.</summary>
public enum EscapeTimerPhase
{
    Inactive,
    Starting,
    InitialDelay,
    CountingAtCentre,
    MovingIntoPlace,
    InPlace,
    StoppedAtTimeUp,
    Expired,
}
