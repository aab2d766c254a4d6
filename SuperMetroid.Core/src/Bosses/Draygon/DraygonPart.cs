using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.Draygon;

/// <summary>
/// One of Draygon's body parts — the body, the eye, the tail, or the arms —
/// each with its own place and animation playback.
/// </summary>
public sealed partial class DraygonPart : IStateGraphNode
{
    internal DraygonPart(
        DraygonEnemyState draygon,
        RoomEnemyPlace place,
        DraygonSegment starting)
    {
        Draygon = Ensure.NotNull(draygon, nameof(draygon));
        Place = Ensure.NotNull(place, nameof(place));
        // Construction sets playback only and never steps the clock, the same as SetAnimation.
        Playback = Starting(starting);
    }

    /// <summary>The state this part belongs to.</summary>
    internal DraygonEnemyState Draygon { get; }

    public RoomEnemyPlace Place { get; }

    /// <summary>This part's view of its own animation.</summary>
    internal AnimationPlayback<DraygonSegment> Playback { get; set; }

    /// <summary>
    /// Every call builds a fresh playback at the start, so re-selecting the current segment still
    /// rewinds it.
    /// </summary>
    private static AnimationPlayback<DraygonSegment> Starting(DraygonSegment segment) =>
        new(DraygonAnimations.StartingWith(segment), AnimationPlace.StartOfAnimation);

    /// <summary>Put this part on <paramref name="segment"/>'s animation from
    /// its opening segment, without touching the animation clock.</summary>
    internal void SetAnimation(DraygonSegment segment) => Playback = Starting(segment);

    /// <summary>Restart this part's animation on <paramref name="segment"/>'s.</summary>
    internal void StartAnimation(DraygonSegment segment) =>
        StartAnimation(DraygonAnimations.StartingWith(segment));

    /// <summary>Restart this part's view on <paramref name="animation"/> at its
    /// first segment and step the clock on the next update.</summary>
    internal void StartAnimation(Animation<DraygonSegment> animation)
    {
        Playback = new(Ensure.NotNull(animation, nameof(animation)), AnimationPlace.StartOfAnimation);
        // This call is the only difference from SetAnimation, which leaves the clock's timing to
        // carry over.
        Place.AnimationClock.StepOnNextUpdate();
    }
}
