/*
 * Sets the charge flare's frame timings by pairing each picture with an update count through the
 * Show helpers. The main flare has three segments of two pictures each, and the sparks have slow
 * and fast sweeps of six pictures each. MainFlareAnimation passes the first two main flare
 * segments as LeadingInto's first argument and the starburst segment as its second. Each spark
 * animation is built with Looping from one whole segment. C# runs static initializers in textual
 * order, so MainFlareSegments and SparkSegments must stay declared above the animations that read
 * them, or those reads would find null.
 */
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Samus.Projectiles;

internal static partial class ChargeFlareAnimationDefinitions
{
    internal const int MainFlareShownFrom = 15;
    internal const int SparksShownFrom = 30;

    internal const int HyperBeamPictureUpdates = 3;
    internal const int HyperBeamFirstPictureUpdates = 1;
    internal const int ClearedPictureUpdates = 1;

    internal const int EmberGlowPlays = 4;
    internal const int StarburstPlays = 7;

    /// <summary>
    /// Each segment alternates two pictures for EmberGlowPlays updates apiece, so one pass of any
    /// segment lasts 4 + 4 = 8 updates.
    /// </summary>
    internal static AnimationSegments<MainFlareSegment, MainFlarePicture, NoAnimationCue> MainFlareSegments { get; } = new(
        new Dictionary<MainFlareSegment, AnimationBeat<MainFlarePicture, NoAnimationCue>[]>
        {
            [MainFlareSegment.EmberAndGlow] =
            [
                Show(MainFlarePicture.Ember, EmberGlowPlays),
                Show(MainFlarePicture.Glow, EmberGlowPlays)
            ],
            [MainFlareSegment.WhiteBallAndGlow] =
            [
                Show(MainFlarePicture.WhiteBall, EmberGlowPlays),
                Show(MainFlarePicture.Glow, EmberGlowPlays)
            ],
            [MainFlareSegment.WhiteBallAndStarburst] =
            [
                Show(MainFlarePicture.WhiteBall, EmberGlowPlays),
                Show(MainFlarePicture.Starburst, EmberGlowPlays)
            ]
        });

    /// <summary>
    /// Both segments step from the widest picture to the narrowest. A slow pass totals 6+5+4+4+4+4
    /// = 27 updates and a fast pass 5+4+3+3+3+3 = 21.
    /// </summary>
    internal static AnimationSegments<SparkSegment, SparkPicture, NoAnimationCue> SparkSegments { get; } = new(
        new Dictionary<SparkSegment, AnimationBeat<SparkPicture, NoAnimationCue>[]>
        {
            [SparkSegment.SlowSparks] =
            [
                Show(SparkPicture.Widest, 6),
                Show(SparkPicture.Wider, 5),
                Show(SparkPicture.Wide, 4),
                Show(SparkPicture.Narrow, 4),
                Show(SparkPicture.Narrower, 4),
                Show(SparkPicture.Narrowest, 4)
            ],
            [SparkSegment.FastSparks] =
            [
                Show(SparkPicture.Widest, 5),
                Show(SparkPicture.Wider, 4),
                Show(SparkPicture.Wide, 3),
                Show(SparkPicture.Narrow, 3),
                Show(SparkPicture.Narrower, 3),
                Show(SparkPicture.Narrowest, 3)
            ]
        });

    /// <summary>
    /// Here EmberGlowPlays is also the repeat count for the two lead-in segments. StarburstPlays
    /// sets the repeat count for the WhiteBallAndStarburst segment passed as LeadingInto's second
    /// argument.
    /// </summary>
    internal static LoopingAnimation<MainFlareSegment> MainFlareAnimation { get; } =
        LoopingAnimation<MainFlareSegment>.LeadingInto(
            [
                MainFlareSegments.Repeated(MainFlareSegment.EmberAndGlow, EmberGlowPlays),
                MainFlareSegments.Repeated(MainFlareSegment.WhiteBallAndGlow, EmberGlowPlays)
            ],
            [MainFlareSegments.Repeated(MainFlareSegment.WhiteBallAndStarburst, StarburstPlays)]);

    internal static LoopingAnimation<SparkSegment> SlowSparksAnimation { get; } =
        LoopingAnimation<SparkSegment>.Looping([SparkSegments.Whole(SparkSegment.SlowSparks)]);

    internal static LoopingAnimation<SparkSegment> FastSparksAnimation { get; } =
        LoopingAnimation<SparkSegment>.Looping([SparkSegments.Whole(SparkSegment.FastSparks)]);

    /// <summary>
    /// The two overloads let the tables above write Show(picture, updates) for either picture enum,
    /// and the compiler picks one by the picture's type.
    /// </summary>
    private static AnimationBeat<MainFlarePicture, NoAnimationCue> Show(
        MainFlarePicture picture,
        int updates) =>
        new AnimationBeat<MainFlarePicture, NoAnimationCue>.Frame(picture, updates);

    private static AnimationBeat<SparkPicture, NoAnimationCue> Show(
        SparkPicture picture,
        int updates) =>
        new AnimationBeat<SparkPicture, NoAnimationCue>.Frame(picture, updates);
}
