/*
 * Pairs a segment's frame count with its loop count to derive its duration.
 */
namespace SuperMetroid.Core.Animation;

public readonly record struct AnimationSegment(
    int FrameCounts,
    int LoopCounts
)
{
    public bool Completes => LoopCounts > 0;

    /// <summary>
    /// Zero or negative loop counts still count as one pass, so 6 frames with 0 loops gives 6.
    /// </summary>
    public int Duration => FrameCounts * Math.Max(LoopCounts, 1);
}
