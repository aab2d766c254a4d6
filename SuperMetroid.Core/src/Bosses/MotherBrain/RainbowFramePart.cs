/*
 * Tracks a fractional frame count in 256ths that grows by three parts per update and wraps,
 * reporting when a whole output frame has passed.
 */
namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// A rational number of animation parts, where 256 parts equal one output frame.
/// </summary>
public readonly partial record struct RainbowFramePart
{
    private const int PartsPerFrame = 256;
    private const int PartsPerUpdate = 3;

    internal RainbowFramePart(int parts)
    {
        // Keeps the stored remainder within 0 to 255, so it never holds a full frame.
        Parts = Ensure.BetweenInclusive(0, PartsPerFrame - 1, parts);
    }

    private int Parts { get; }
    public static RainbowFramePart None => default;

    public SamusRainbowFractionStep AdvancedByOneUpdate()
    {
        var nextParts = Parts + PartsPerUpdate;
        // Example: 254 + 3 = 257 wraps to 1 part and marks the frame completed; starting from
        // zero, the first frame completes on the 86th update.
        return nextParts < PartsPerFrame
            ? new SamusRainbowFractionStep(new RainbowFramePart(nextParts), FrameCompleted: false)
            : new SamusRainbowFractionStep(
                new RainbowFramePart(nextParts - PartsPerFrame),
                FrameCompleted: true);
    }
}
