/*
 * Defines the face block glow as a brightness ramp. The glowing segment has eight frames that go
 * from Dimmest up to Brightest and back down, and each frame is held for FrameDuration. A
 * one-frame restarting segment shows Dimmest. The class also derives the ordered level cycle and
 * the set of distinct levels, and builds an animation that starts with the restart frame and leads
 * into the glow.
 */
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Enemies.FaceBlocks;

internal static partial class FaceBlockGlowAnimations
{
    internal static AnimationSegments<FaceBlockGlowSegment, FaceBlockGlowLevel, NoAnimationCue> Segments { get; } =
        new(new Dictionary<FaceBlockGlowSegment, AnimationBeat<FaceBlockGlowLevel, NoAnimationCue>[]>
        {
            [FaceBlockGlowSegment.Glowing] =
            [
                Show(FaceBlockGlowLevel.Dimmest),
                Show(FaceBlockGlowLevel.Dim),
                Show(FaceBlockGlowLevel.Bright),
                Show(FaceBlockGlowLevel.Brightest),
                Show(FaceBlockGlowLevel.Brightest),
                Show(FaceBlockGlowLevel.Bright),
                Show(FaceBlockGlowLevel.Dim),
                Show(FaceBlockGlowLevel.Dimmest)
            ],
            [FaceBlockGlowSegment.Restarting] =
            [
                Show(FaceBlockGlowLevel.Dimmest)
            ]
        });
    /// <summary>
    /// Because Brightest appears twice in a row, the peak lasts 2 × 16 = 32.
    /// </summary>
    internal static IReadOnlyList<FaceBlockGlowLevel> Cycle { get; } =
        Segments.FramesShownBy(FaceBlockGlowSegment.Glowing);
    /// <summary>
    /// Distinct drops the repeats, so each of the four levels appears once.
    /// </summary>
    internal static IReadOnlyList<FaceBlockGlowLevel> Levels { get; } =
        [.. Cycle.Distinct()];
    internal static Animation<FaceBlockGlowSegment> Restarted { get; } =
        Animation<FaceBlockGlowSegment>.LeadingInto(
            [Segments.Whole(FaceBlockGlowSegment.Restarting)],
            [Segments.Whole(FaceBlockGlowSegment.Glowing)]);

    /// <summary>
    /// Each beat is a plain frame that uses the shared duration and has no cue.
    /// </summary>
    private static AnimationBeat<FaceBlockGlowLevel, NoAnimationCue> Show(
        FaceBlockGlowLevel level) =>
        new AnimationBeat<FaceBlockGlowLevel, NoAnimationCue>.Frame(
            level,
            FaceBlockGlowDefinitions.FrameDuration);
}
