/*
 * Enums naming Owtch segments and behavior states; in both, MovingLeft is the first member, so it
 * is zero and the default value.
 */
namespace SuperMetroid.Core.Enemies.Owtch;

internal enum OwtchSegment
{
    MovingLeft,
    CrawlingLeft,
    MovingRight,
    CrawlingRight,
}

/// <summary>
/// Owtch behavior states.
/// </summary>
public enum OwtchBehaviorState
{
    MovingLeft,
    MovingRight,
    Underground,
    Sinking,
    Rising,
    TurningAtLeftBound,
}
