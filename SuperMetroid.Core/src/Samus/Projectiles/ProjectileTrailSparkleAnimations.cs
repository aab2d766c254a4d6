using System.Runtime.CompilerServices;

namespace SuperMetroid.Core.Samus.Projectiles;

using SuperMetroid.Core.Animation;

/// <summary>
///     The sparkle animation programs a trail's two sparkles run, one for each trail segment.
/// </summary>
/// <remarks>
///     <para>
///         An ice sparkle shows four frames clustered, twinkles for two, falls a pixel, twinkles for two
///         more, falls a pixel on each of eight scattered frames, falls once more and fades, then stops.
///         The left and right ice sparkles differ only in which side their falls move. A wave sparkle is
///         one <see cref="ProjectileTrailRun.Wave"/> and a missile puff one
///         <see cref="ProjectileTrailRun.Missile"/>, each of four frames shown four frames apiece.
///     </para>
///     <para>
///         The two sparkles of a pair run independently of each other: they spawn off the same shot and
///         then each runs its own animation.
///     </para>
/// </remarks>
internal static partial class ProjectileTrailSparkleAnimations
{
    /// <summary>
    ///     How many frames an ice sparkle shows clustered before it first twinkles.
    /// </summary>
    internal const int IceClusteredShows = 4;

    /// <summary>
    ///     How many frames it twinkles, before and after its first fall.
    /// </summary>
    internal const int IceTwinklingShows = 2;

    /// <summary>
    ///     How many scattered falls it makes.
    /// </summary>
    internal const int IceScatteredFalls = 8;

    /// <summary>
    /// Order matters here: Segments must be assigned before StartingAt is built, because IceSparkle
    /// and the Wave and Missile entries read it.
    /// </summary>
    static ProjectileTrailSparkleAnimations()
    {
        // A show of duration 1 holds its frame for one frame. Cue beats show nothing, so a
        // scattered fall moves its sparkle first and then shows one scattered frame. Each repeat
        // is one shown frame.
        var runs = new Dictionary<ProjectileTrailRun, AnimationBeat<ProjectileTrailFrame, ProjectileTrailCue>[]>
        {
            [ProjectileTrailRun.IceClustered] = [Show(ProjectileTrailFrame.IceSparkleClustered, 1)],
            [ProjectileTrailRun.IceTwinkling] = [Show(ProjectileTrailFrame.IceSparkleTwinkling, 1)],
            [ProjectileTrailRun.LeftIceFall] = [Cue(ProjectileTrailCue.MoveLeftDown)],
            [ProjectileTrailRun.RightIceFall] = [Cue(ProjectileTrailCue.MoveRightDown)],
            [ProjectileTrailRun.LeftIceScatteredFall] =
                [Cue(ProjectileTrailCue.MoveLeftDown), Show(ProjectileTrailFrame.IceSparkleScattered, 1)],
            [ProjectileTrailRun.RightIceScatteredFall] =
                [Cue(ProjectileTrailCue.MoveRightDown), Show(ProjectileTrailFrame.IceSparkleScattered, 1)],
            [ProjectileTrailRun.IceFading] = [Show(ProjectileTrailFrame.IceSparkleFading, 4)],
            [ProjectileTrailRun.Wave] =
            [
                Show(ProjectileTrailFrame.WaveRing, 4),
                Show(ProjectileTrailFrame.WaveRingSpreading, 4),
                Show(ProjectileTrailFrame.WaveRingWide, 4),
                Show(ProjectileTrailFrame.WaveRingBreaking, 4)
            ],
            [ProjectileTrailRun.Missile] =
            [
                Show(ProjectileTrailFrame.MissileSmokePuff, 4),
                Show(ProjectileTrailFrame.MissileSmokeBillowing, 4),
                Show(ProjectileTrailFrame.MissileSmokeThinning, 4),
                Show(ProjectileTrailFrame.MissileSmokeFading, 4)
            ]
        };

        // Every StartingAt program is built from these runs, so a run has to be defined here
        // before a program can use it.
        Segments = new AnimationSegments<ProjectileTrailRun, ProjectileTrailFrame, ProjectileTrailCue>(runs);

        // An ice sparkle shows 4 + 2 + 2 + 8 + 4 = 20 frames, and its two single-cue falls add
        // none. Wave and missile sparkles show 4 × 4 = 16 frames each.
        StartingAt = new Dictionary<ProjectileTrailSegment, Animation<ProjectileTrailRun>>
        {
            [ProjectileTrailSegment.EndsWithoutSparkle] = new Animation<ProjectileTrailRun>([], AnimationEnd.Stops),
            [ProjectileTrailSegment.LeftIce] =
                IceSparkle(ProjectileTrailRun.LeftIceFall, ProjectileTrailRun.LeftIceScatteredFall),
            [ProjectileTrailSegment.RightIce] =
                IceSparkle(ProjectileTrailRun.RightIceFall, ProjectileTrailRun.RightIceScatteredFall),
            [ProjectileTrailSegment.Wave] = new Animation<ProjectileTrailRun>(
                [Segments.Whole(ProjectileTrailRun.Wave)], AnimationEnd.Stops),
            [ProjectileTrailSegment.Missile] = new Animation<ProjectileTrailRun>(
                [Segments.Whole(ProjectileTrailRun.Missile)], AnimationEnd.Stops)
        };
    }

    internal static AnimationSegments<ProjectileTrailRun, ProjectileTrailFrame, ProjectileTrailCue> Segments { get; }

    /// <summary>
    ///     The animation a sparkle of each trail segment runs. A segment that ends without a sparkle runs an
    ///     empty animation that stops at once.
    /// </summary>
    internal static Dictionary<ProjectileTrailSegment, Animation<ProjectileTrailRun>> StartingAt { get; }

    /// <summary>
    ///     Run one sparkle from the beginning of its program: its own cues bring its own movements.
    /// </summary>
    internal static AnimationPlayer<ProjectileTrailRun, ProjectileTrailFrame, ProjectileTrailCue> Start(
        ProjectileTrailSegment sparkle)
    {
        // The Dictionary indexer throws KeyNotFoundException for a segment that has no program in
        // StartingAt.
        return AnimationPlayer<ProjectileTrailRun, ProjectileTrailFrame, ProjectileTrailCue>.Starting(Segments,
            StartingAt[sparkle]);
    }

    /// <summary>
    ///     The beats a sparkle of the given segment plays, in order.
    /// </summary>
    internal static IReadOnlyList<AnimationBeat<ProjectileTrailFrame, ProjectileTrailCue>> PlayedBeats(
        ProjectileTrailSegment sparkle)
    {
        return Segments.PlayedBeats(StartingAt[sparkle]);
    }

    /// <summary>
    ///     The ice sparkle's animation program, with the runs that make its falls move its own side.
    /// </summary>
    private static Animation<ProjectileTrailRun> IceSparkle(ProjectileTrailRun fall,
        ProjectileTrailRun scatteredFall)
    {
        // The same fall run is used after the second twinkle and again before the fade. The fall
        // takes no frame of its own, so the drop shows up on the next shown frame.
        return new Animation<ProjectileTrailRun>([
            Segments.Repeated(ProjectileTrailRun.IceClustered, IceClusteredShows),
            Segments.Repeated(ProjectileTrailRun.IceTwinkling, IceTwinklingShows),
            Segments.Whole(fall),
            Segments.Repeated(ProjectileTrailRun.IceTwinkling, IceTwinklingShows),
            Segments.Repeated(scatteredFall, IceScatteredFalls),
            Segments.Whole(fall),
            Segments.Whole(ProjectileTrailRun.IceFading)
        ], AnimationEnd.Stops);
    }

    /// <summary>
    ///     Show a frame for a duration.
    /// </summary>
    private static AnimationBeat<ProjectileTrailFrame, ProjectileTrailCue> Show(ProjectileTrailFrame frame,
        int duration)
    {
        return new AnimationBeat<ProjectileTrailFrame, ProjectileTrailCue>.Frame(frame, duration);
    }

    /// <summary>
    ///     A cue beat, which shows no frame of its own.
    /// </summary>
    private static AnimationBeat<ProjectileTrailFrame, ProjectileTrailCue> Cue(ProjectileTrailCue cue)
    {
        return new AnimationBeat<ProjectileTrailFrame, ProjectileTrailCue>.Event(cue);
    }
}
