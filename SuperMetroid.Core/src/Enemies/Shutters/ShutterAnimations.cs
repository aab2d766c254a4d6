using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Shutters;

/// <summary>
/// The segments of a shutter's animation, as sheet frames: its growth stages, each a
/// held picture, and the light-panel cycle of the Kamer platform.
/// </summary>
internal static partial class ShutterAnimations
{
    /// <summary>
    /// Frame pairs a picture with a duration; the platform's four frames at 10 each make one
    /// 40-long cycle.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, NoAnimationCue> Show(EnemyFrameId frame, int duration) =>
        new AnimationBeat<EnemyFrameId, NoAnimationCue>.Frame(frame, duration);

    /// <summary>
    /// A held frame carries no duration, so it stays on screen until another animation starts.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, NoAnimationCue> Hold(EnemyFrameId frame) =>
        new AnimationBeat<EnemyFrameId, NoAnimationCue>.HeldFrame(frame);

    /// <summary>
    /// Declared before StartingAt on purpose: static initializers run in text order, and StartingAt
    /// reads Segments.
    /// </summary>
    internal static AnimationSegments<ShutterSegment, EnemyFrameId, NoAnimationCue> Segments { get; } = new(
        new Dictionary<ShutterSegment, AnimationBeat<EnemyFrameId, NoAnimationCue>[]>
        {
            // Each growth stage is a still picture, so growth is whole segments rather
            // than frames.
            [ShutterSegment.QuarterGrown] = [Hold(EnemyFrameId.ShutterQuarterGrown)],
            [ShutterSegment.HalfGrown] = [Hold(EnemyFrameId.ShutterHalfGrown)],
            [ShutterSegment.ThreeQuartersGrown] = [Hold(EnemyFrameId.ShutterThreeQuartersGrown)],
            [ShutterSegment.FullyGrown] = [Hold(EnemyFrameId.ShutterFullyGrown)],

            // The Kamer platform: its light panel cycles dark -> dim -> lit -> bright.
            [ShutterSegment.KamerPlatform] =
            [
                Show(EnemyFrameId.PlatformLightDark, 10),
                Show(EnemyFrameId.PlatformLightDim, 10),
                Show(EnemyFrameId.PlatformLightLit, 10),
                Show(EnemyFrameId.PlatformLightBright, 10),
            ],
        });

    /// <summary>
    /// Every key here needs a matching entry in Segments, since each animation is built from that
    /// segment's beats.
    /// </summary>
    internal static Dictionary<ShutterSegment, Animation<ShutterSegment>> StartingAt { get; } =
        new()
        {
            // A growth stage holds once its segment has played; the platform loops.
            [ShutterSegment.QuarterGrown] = new Animation<ShutterSegment>([Segments.Whole(ShutterSegment.QuarterGrown)], AnimationEnd.Holds),
            [ShutterSegment.HalfGrown] = new Animation<ShutterSegment>([Segments.Whole(ShutterSegment.HalfGrown)], AnimationEnd.Holds),
            [ShutterSegment.ThreeQuartersGrown] = new Animation<ShutterSegment>([Segments.Whole(ShutterSegment.ThreeQuartersGrown)], AnimationEnd.Holds),
            [ShutterSegment.FullyGrown] = new Animation<ShutterSegment>([Segments.Whole(ShutterSegment.FullyGrown)], AnimationEnd.Holds),
            [ShutterSegment.KamerPlatform] = Animation<ShutterSegment>.Looping([Segments.Whole(ShutterSegment.KamerPlatform)]),
        };

    /// <summary>
    /// A segment missing from StartingAt throws KeyNotFoundException.
    /// </summary>
    internal static Animation<ShutterSegment> StartingWith(ShutterSegment segment) => StartingAt[segment];
}
