/*
 * Defines the Geruta enemy's animation data as seven named segments, each a list of beats: timed
 * frames, held frames, and cue events that either place the flame sprite or mark a swoop start as
 * finished. The two swoop starts are built from one table of wing poses, walked forward for
 * descending and backward for ascending. Each segment is then wrapped in a playable animation that
 * callers fetch with StartingWith.
 */
namespace SuperMetroid.Core.Enemies.Rios;

using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

using static GerutaCue;
using static GerutaSegment;
using static Artwork.EnemyFrameId;

[StateGraphCatalog]
internal static partial class GerutaAnimations
{
    /// <summary>
    /// Turns one wing pose into two beats: a flame cue with the pose's offset and direction, then
    /// its wings frame for one unit. For example, the Lifting pose yields a Descending flame cue at
    /// -4, then GerutaWingsLifting.
    /// </summary>
    static AnimationBeat<EnemyFrameId, GerutaCue>[] Swept(GerutaSwoopWing pose) =>
    [
        Cue(new PlaceFlames(pose.FlameOffset, pose.Flames)),
        Show(pose.Wings, 1)
    ];

    static AnimationBeat<EnemyFrameId, GerutaCue> Show(EnemyFrameId frame, int duration) =>
        new AnimationBeat<EnemyFrameId, GerutaCue>.Frame(frame, duration);

    static AnimationBeat<EnemyFrameId, GerutaCue> Hold(EnemyFrameId frame) =>
        new AnimationBeat<EnemyFrameId, GerutaCue>.HeldFrame(frame);

    static AnimationBeat<EnemyFrameId, GerutaCue> Cue(GerutaCue cue) =>
        new AnimationBeat<EnemyFrameId, GerutaCue>.Event(cue);

    // Six wing shapes, wing tips lifting from level to swept up. Leveling out
    // places the flames of the rising swoop, and lifting sets the flames of the
    // diving swoop, partway through the animation instead of at its end.
    static readonly GerutaSwoopWing[] SwoopWings =
    [
        new (GerutaWingsLevel, 8, GerutaFlames.Ascending),
        new (GerutaWingsFlattening, 4, GerutaFlames.Ascending),
        new (GerutaWingsTilting, 0, GerutaFlames.Ascending),
        new (GerutaWingsLifting, -4, GerutaFlames.Descending),
        new (GerutaWingsRaising, -12, GerutaFlames.Descending),
        new (GerutaWingsSweptUp, -16, GerutaFlames.Descending)
    ];

    /// <summary>
    /// SwoopWings is declared above this property because static fields initialize in declaration
    /// order, and this property reads it. StartDescending shows six one-unit wing frames from level
    /// to swept up, and the flames turn Descending at the fourth. StartAscending replays the same
    /// poses in reverse, so the flames turn Ascending at Tilting, then adds Spread at 8 and
    /// Drooping at 12 before SwoopStartFinished. Idle lasts 13+18+13+18 = 62 units, and each flame
    /// cycle lasts 6+5+8+6 = 25.
    /// </summary>
    internal static AnimationSegments<GerutaSegment, Artwork.EnemyFrameId, GerutaCue> Segments { get; } =
        new (
        new Dictionary<GerutaSegment, AnimationBeat<EnemyFrameId, GerutaCue>[]>
        {
            [Idle] =
            [
                Cue(new PlaceFlames(8, GerutaFlames.Ascending)),
                Show(GerutaWingsSpread, 13),
                Show(GerutaWingsLevel, 18),
                Show(GerutaWingsSpread, 13),
                Show(GerutaWingsDrooping, 18)
            ],
            [StartDescending] =
            [
                ..SwoopWings.SelectMany(Swept),
                Cue(new SwoopStartFinished())
            ],
            [Descending] =
            [
                Cue(new PlaceFlames(-12, GerutaFlames.Descending)),
                Hold(GerutaDiving)
            ],
            [StartAscending] =
            [
                ..Enumerable.Reverse(SwoopWings).SelectMany(Swept),
                Cue(new PlaceFlames(8, GerutaFlames.Ascending)),
                Show(GerutaWingsSpread, 1),
                Cue(new PlaceFlames(12, GerutaFlames.Ascending)),
                Show(GerutaWingsDrooping, 1),
                Cue(new SwoopStartFinished())
            ],
            [Ascending] =
            [
                Cue(new PlaceFlames(12, GerutaFlames.Ascending)),
                Hold(GerutaClimbing)
            ],
            [FlamesAscending] =
            [
                Show(GerutaRisingFlameLarge, 6),
                Show(GerutaRisingFlameMedium, 5),
                Show(GerutaRisingFlameSmall, 8),
                Show(GerutaRisingFlameMedium, 6)
            ],
            [FlamesDescending] =
            [
                Show(GerutaFallingFlameLarge, 6),
                Show(GerutaFallingFlameMedium, 5),
                Show(GerutaFallingFlameSmall, 8),
                Show(GerutaFallingFlameMedium, 6)
            ]
        });

    /// <summary>
    /// Idle and both flame cycles loop, while the swoop starts, dive and climb play once and end
    /// with AnimationEnd.Holds.
    /// </summary>
    internal static Dictionary<GerutaSegment, Animation<GerutaSegment>> StartingAt { get; } = new ()
    {
        [Idle] = Animation<GerutaSegment>.Looping([Segments.Whole(Idle)]),
        [StartDescending] = new Animation<GerutaSegment>([Segments.Whole(StartDescending)], AnimationEnd.Holds),
        [Descending] = new Animation<GerutaSegment>([Segments.Whole(Descending)], AnimationEnd.Holds),
        [StartAscending] = new Animation<GerutaSegment>([Segments.Whole(StartAscending)], AnimationEnd.Holds),
        [Ascending] = new Animation<GerutaSegment>([Segments.Whole(Ascending)], AnimationEnd.Holds),
        [FlamesAscending] = Animation<GerutaSegment>.Looping([Segments.Whole(FlamesAscending)]),
        [FlamesDescending] = Animation<GerutaSegment>.Looping([Segments.Whole(FlamesDescending)])
    };

    /// <summary>
    /// Every caller gets the same shared Animation instance from StartingAt, and a segment with no
    /// entry throws KeyNotFoundException.
    /// </summary>
    internal static Animation<GerutaSegment> StartingWith(GerutaSegment segment) => StartingAt[segment];
}
