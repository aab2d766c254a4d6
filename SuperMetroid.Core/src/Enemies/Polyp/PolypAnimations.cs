using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Polyp;

/// <summary>The Polyp's named animations: the rock, shown while the Polyp is stationary. Each
/// segment is self-contained; the animation that runs from each segment's beginning is
/// pre-built and exposed alongside.</summary>
[StateGraph]
internal static partial class PolypAnimations
{
    /// <summary>
    /// Stationary is a single held rock frame with no cues.
    /// </summary>
    internal static AnimationSegments<PolypSegment, EnemyFrameId, NoAnimationCue> Segments { get; } = new(new Dictionary<
        PolypSegment,
        AnimationBeat<EnemyFrameId, NoAnimationCue>[]
    >
    {
        [PolypSegment.Stationary] = [Hold(EnemyFrameId.PolypRock)],
    });

    /// <summary>
    /// Must stay below Segments: static initializers run in textual order, and Segments.Whole would
    /// otherwise find Segments still null. StartingWith throws KeyNotFoundException for any segment
    /// missing here.
    /// </summary>
    internal static Dictionary<PolypSegment, Animation<PolypSegment>> StartingAt { get; } =
        new()
        {
            [PolypSegment.Stationary] = new Animation<PolypSegment>([Segments.Whole(PolypSegment.Stationary)], AnimationEnd.Holds),
        };

    /// <summary>The pre-built animation that starts with the named segment.</summary>
    internal static Animation<PolypSegment> StartingWith(PolypSegment segment) => StartingAt[segment];

    private static AnimationBeat<EnemyFrameId, NoAnimationCue> Hold(EnemyFrameId frame) =>
        new AnimationBeat<EnemyFrameId, NoAnimationCue>.HeldFrame(frame);
}
