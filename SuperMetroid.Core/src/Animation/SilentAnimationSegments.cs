namespace SuperMetroid.Core.Animation;


/// <summary>The play operations for an animation that raises nothing: its segments play with no events to answer.</summary>
internal static partial class SilentAnimationSegments
{
    /// <summary>Plays <paramref name="animation"/> through to its next frame from <paramref name="place"/>, ignoring events, and returns the
    /// outcome.</summary>
    internal static TShown PlayToNextFrame<TSegment, TFrame, TBeat, TShown>(this AnimationSegmentPlay<TSegment, TFrame, NoAnimationCue, TBeat, TShown> segments, Animation<TSegment> animation, ref AnimationPlace place)
        where TSegment : struct
        where TFrame : struct
        where TBeat : AnimationBeat<TFrame, NoAnimationCue>
        where TShown : AnimationShown<TSegment, TFrame> => Ensure.NotNull(segments, nameof(segments)).PlayToNextFrame(animation, ref place, _ => { });

    /// <summary>As <see cref="PlayToNextFrame{TSegment, TFrame, TBeat, TShown}(AnimationSegmentPlay{TSegment, TFrame, NoAnimationCue, TBeat, TShown}, Animation{TSegment}, ref AnimationPlace)"/>, for an animation passed by reference; no event ever gives a continuation.</summary>
    internal static TShown PlayToNextFrame<TSegment, TFrame, TBeat, TShown>(this AnimationSegmentPlay<TSegment, TFrame, NoAnimationCue, TBeat, TShown> segments, ref Animation<TSegment> animation, ref AnimationPlace place)
        where TSegment : struct
        where TFrame : struct
        where TBeat : AnimationBeat<TFrame, NoAnimationCue>
        where TShown : AnimationShown<TSegment, TFrame> => Ensure.NotNull(segments, nameof(segments)).PlayToNextFrame(ref animation, ref place, _ => null);
}
