namespace SuperMetroid.Core.Animation;

/// <summary>
/// The event type of an animation that raises none: it has no members, so no beat can carry one.
/// </summary>
internal enum NoAnimationCue
{
}
