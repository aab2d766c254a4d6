/*
 * Builds the fireflea's flight animation from seven glow levels, from brightest to dimmest. Each
 * level is one wingbeat segment of four timed frames. The single looping animation pulses the glow
 * down to dimmest and back up. Callers get that animation through StartingWith.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Fireflea;

internal static partial class FirefleaAnimations
{
    /// <summary>
    /// One segment per glow level, keyed by FirefleaSegment, each built by Wingbeat from that
    /// level's up, level and down frames.
    /// </summary>
    internal static AnimationSegments<FirefleaSegment, EnemyFrameId, NoAnimationCue> Segments { get; } =
        new(new Dictionary<FirefleaSegment, AnimationBeat<EnemyFrameId, NoAnimationCue>[]>
        {
            [FirefleaSegment.BrightestWingbeat] = Wingbeat(
                EnemyFrameId.FirefleaGlowBrightestWingsUp,
                EnemyFrameId.FirefleaGlowBrightestWingsLevel,
                EnemyFrameId.FirefleaGlowBrightestWingsDown),
            [FirefleaSegment.BrighterWingbeat] = Wingbeat(
                EnemyFrameId.FirefleaGlowBrighterWingsUp,
                EnemyFrameId.FirefleaGlowBrighterWingsLevel,
                EnemyFrameId.FirefleaGlowBrighterWingsDown),
            [FirefleaSegment.BrightWingbeat] = Wingbeat(
                EnemyFrameId.FirefleaGlowBrightWingsUp,
                EnemyFrameId.FirefleaGlowBrightWingsLevel,
                EnemyFrameId.FirefleaGlowBrightWingsDown),
            [FirefleaSegment.MidWingbeat] = Wingbeat(
                EnemyFrameId.FirefleaGlowMidWingsUp,
                EnemyFrameId.FirefleaGlowMidWingsLevel,
                EnemyFrameId.FirefleaGlowMidWingsDown),
            [FirefleaSegment.DimWingbeat] = Wingbeat(
                EnemyFrameId.FirefleaGlowDimWingsUp,
                EnemyFrameId.FirefleaGlowDimWingsLevel,
                EnemyFrameId.FirefleaGlowDimWingsDown),
            [FirefleaSegment.DimmerWingbeat] = Wingbeat(
                EnemyFrameId.FirefleaGlowDimmerWingsUp,
                EnemyFrameId.FirefleaGlowDimmerWingsLevel,
                EnemyFrameId.FirefleaGlowDimmerWingsDown),
            [FirefleaSegment.DimmestWingbeat] = Wingbeat(
                EnemyFrameId.FirefleaGlowDimmestWingsUp,
                EnemyFrameId.FirefleaGlowDimmestWingsLevel,
                EnemyFrameId.FirefleaGlowDimmestWingsDown),
        });

    /// <summary>
    /// How many times the brightest wingbeat plays at the top of each pulse, making the loop 2 + 11
    /// = 13 wingbeats long.
    /// </summary>
    private const int BrightestWingbeats = 2;

    /// <summary>
    /// The loop goes Brighter, Bright, Mid, Dim, Dimmer, Dimmest, then climbs back. So every level
    /// except the two ends plays twice per cycle. At 6 duration units per wingbeat, one cycle is 13
    /// × 6 = 78 units. Only BrightestWingbeat is a key here.
    /// </summary>
    internal static Dictionary<FirefleaSegment, Animation<FirefleaSegment>> StartingAt { get; } = new()
    {
        [FirefleaSegment.BrightestWingbeat] = Animation<FirefleaSegment>.Looping([
            Segments.Repeated(FirefleaSegment.BrightestWingbeat, BrightestWingbeats),
            Segments.Whole(FirefleaSegment.BrighterWingbeat),
            Segments.Whole(FirefleaSegment.BrightWingbeat),
            Segments.Whole(FirefleaSegment.MidWingbeat),
            Segments.Whole(FirefleaSegment.DimWingbeat),
            Segments.Whole(FirefleaSegment.DimmerWingbeat),
            Segments.Whole(FirefleaSegment.DimmestWingbeat),
            Segments.Whole(FirefleaSegment.DimmerWingbeat),
            Segments.Whole(FirefleaSegment.DimWingbeat),
            Segments.Whole(FirefleaSegment.MidWingbeat),
            Segments.Whole(FirefleaSegment.BrightWingbeat),
            Segments.Whole(FirefleaSegment.BrighterWingbeat)]),
    };

    /// <summary>
    /// Indexes StartingAt directly, so any segment other than BrightestWingbeat throws
    /// KeyNotFoundException. Each call returns the same stored Animation instance.
    /// </summary>
    internal static Animation<FirefleaSegment> StartingWith(FirefleaSegment segment) =>
        StartingAt[segment];

    /// <summary>
    /// Level is shown twice so the wings pass through the middle on both the down and up strokes.
    /// Durations 2 + 1 + 2 + 1 give 6 units per wingbeat.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, NoAnimationCue>[] Wingbeat(
        EnemyFrameId up,
        EnemyFrameId level,
        EnemyFrameId down) => new[]
    {
        Show(up, 2),
        Show(level, 1),
        Show(down, 2),
        Show(level, 1),
    };

    /// <summary>
    /// Wraps a frame and its duration as a plain frame beat with no cue attached.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, NoAnimationCue> Show(
        EnemyFrameId frame,
        int duration) =>
        new AnimationBeat<EnemyFrameId, NoAnimationCue>.Frame(frame, duration);
}
