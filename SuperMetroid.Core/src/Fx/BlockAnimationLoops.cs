using System.Collections.Frozen;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rooms;

namespace SuperMetroid.Core.Fx;

/// <summary>
/// The looping block animations: the timelines built from their frame tables, and the loops blocks use,
/// including those animating on a room's effect overlay (<see cref="EffectOverlayLoops"/>).
/// </summary>
[StateGraph]
public static partial class BlockAnimationLoops
{
    /// <summary>
    /// This runs the loop checks, so a bad table throws on first use of this class. Static
    /// initializers run in source order, so this must stay above IdleAnimations, which reads it.
    /// </summary>
    internal static AnimationSegments<BlockAnimation, ArtworkFrame, NoAnimationCue> Segments { get; } = new(
        OwnTimedFrames(BlockAnimationLoopDefinitions.IdleLoops),
        BlockAnimationLoopDefinitions.IdleLoops.Keys.ToHashSet());

    /// <summary>
    /// Each animation is built once per loop, so Idle returns the same one on every call.
    /// </summary>
    private static Dictionary<BlockAnimation, Animation<BlockAnimation>> IdleAnimations { get; } =
        BlockAnimationLoopDefinitions.IdleLoops.Keys.ToDictionary(
            animation => animation,
            animation => Animation<BlockAnimation>.Looping([Segments.Whole(animation)]));

    /// <summary>
    /// Every overlay effect must map to an animation that has a loop, or loading this class throws.
    /// </summary>
    private static Dictionary<RoomFxType, BlockAnimation> EffectOverlayLoops { get; } =
        BlockAnimationLoopDefinitions.EffectOverlayAnimations.ToDictionary(entry => entry.Key, entry => Require(entry.Value));

    /// <summary>
    /// A loop must hold at least one frame, and only frames of its own animation, each shown for a pass or more.
    /// </summary>
    private static IReadOnlyDictionary<BlockAnimation, AnimationBeat<ArtworkFrame, NoAnimationCue>[]> OwnTimedFrames(
        IReadOnlyDictionary<BlockAnimation, AnimationBeat<ArtworkFrame, NoAnimationCue>[]> loops)
    {
        foreach ((BlockAnimation animation, AnimationBeat<ArtworkFrame, NoAnimationCue>[] frames) in loops)
        {
            // A loop with no frames would have nothing to show.
            if (frames.Length == 0)
                throw new ArgumentException($"The {animation} loop shows at least one frame.", nameof(loops));

            // Rejects a beat that is not a frame, a frame held for zero passes or fewer, and a
            // frame of another animation.
            foreach (AnimationBeat<ArtworkFrame, NoAnimationCue> frame in frames)
                if (frame is not AnimationBeat<ArtworkFrame, NoAnimationCue>.Frame { Duration: > 0 } timed ||
                    timed.Shown.Animation != BlockAnimationFrames.Of(animation))
                    throw new ArgumentException($"The {animation} loop shows {frame}, not a frame of its own shown for a pass or more.", nameof(loops));
        }

        // Returns the same table unchanged, so the check can sit inline in the Segments
        // initializer.
        return loops;
    }

    /// <summary>Whether the animation has a loop.</summary>
    public static bool HasLoop(BlockAnimation animation) => BlockAnimationLoopDefinitions.IdleLoops.ContainsKey(animation);

    /// <summary>The looping animation of the block animation.</summary>
    internal static Animation<BlockAnimation> Idle(BlockAnimation animation) => IdleAnimations[Require(animation)];

    /// <summary>
    /// A player for the loop at its start; every elapsed pass then brings the next frame by calling <see cref="Pass"/>.
    /// </summary>
    internal static AnimationPlayer<BlockAnimation, ArtworkFrame, NoAnimationCue> Start(BlockAnimation animation) =>
        AnimationPlayer<BlockAnimation, ArtworkFrame, NoAnimationCue>.Starting(Segments, Idle(animation));

    /// <summary>
    /// Plays the pass that has just elapsed and selects the new frame, if one is shown.
    /// </summary>
    internal static void Pass(AnimationPlayer<BlockAnimation, ArtworkFrame, NoAnimationCue> loop, ArtworkFrameSelections frames)
    {
        // This is checked first, so a null selection throws before the player steps forward.
        Ensure.NotNull(frames);
        // A null result means no new frame this pass, so nothing is selected.
        if (Ensure.NotNull(loop).StepToNewFrame() is { } shown)
            frames.Select(shown);
    }

    /// <summary>The frames, in order, of the animation's loop.</summary>
    public static IReadOnlyList<TimedArtworkFrame> Frames(BlockAnimation animation)
    {
        // Only frame beats are kept, in loop order.
        IReadOnlyList<TimedArtworkFrame> frames =
        [
            .. Segments.Beats(Require(animation)).OfType<AnimationBeat<ArtworkFrame, NoAnimationCue>.Frame>()
                .Select(frame => new TimedArtworkFrame(frame.Shown))
        ];
        return frames;
    }

    /// <summary>Whether the loop waits for the area boss to be won.</summary>
    public static bool WaitsForAreaBoss(BlockAnimation animation) => BlockAnimationLoopDefinitions.AwaitingAreaBoss.Contains(Require(animation));

    /// <summary>The animation an overlay running this <see cref="RoomFxType"/> plays; null for every other type.</summary>
    public static BlockAnimation? OnEffectOverlay(RoomFxType type) =>
        EffectOverlayLoops.TryGetValue(type, out BlockAnimation animation) ? animation : null;

    /// <summary>
    /// The rolling-block animation a directed treadmill shows.
    /// </summary>
    public static BlockAnimation Treadmill(WreckedShipTreadmillDirection direction) =>
        BlockAnimationLoopDefinitions.TreadmillAnimations[direction];

    /// <summary>
    /// Idle, Frames, WaitsForAreaBoss and the overlay table all pass through here, so each throws
    /// for an animation without a loop.
    /// </summary>
    private static BlockAnimation Require(BlockAnimation animation)
    {
        if (!HasLoop(animation))
            throw new InvalidOperationException($"{animation} has no block animation loop.");

        return animation;
    }
}
