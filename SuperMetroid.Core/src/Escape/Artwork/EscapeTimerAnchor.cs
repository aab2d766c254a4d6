namespace SuperMetroid.Core.Escape.Artwork;

/// <summary>The places on the escape timer that its label and its three readouts are drawn at.</summary>
public enum EscapeTimerAnchor
{
    Label,
    Minutes,
    Seconds,
    Centiseconds,
}
