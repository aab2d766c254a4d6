using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Rios;

/// <summary>
/// The catalogue of Rio's wing cycles.
/// </summary>
internal static partial class RioAnimations
{
    /// <summary>
    /// Keep this above StartingAt and PostSwoopHover: static initializers run in source order, and
    /// both read Segments while initializing. Only the one-shot swoop segments end in a finish cue,
    /// and the opening and the cooldown each run 5 × 3 = 15 units before it.
    /// </summary>
    internal static AnimationSegments<RioSegment, EnemyFrameId, RioCue> Segments { get; } =
        new(new Dictionary<RioSegment, AnimationBeat<EnemyFrameId, RioCue>[]>
        {
            [RioSegment.TuckedWingbeat] = [Show(EnemyFrameId.RioWingsUpLegsTucked, 4), Show(EnemyFrameId.RioWingsLevelLegsTucked, 4)],

            [RioSegment.HangingWingbeat] = [Show(EnemyFrameId.RioWingsUpLegsHanging, 4), Show(EnemyFrameId.RioWingsLevelLegsHanging, 4)],

            // From hanging legs through spread legs to curled claws, then a finish cue.
            [RioSegment.SwoopOpening] = [
                Show(EnemyFrameId.RioWingsUpLegsHanging, 3),
                Show(EnemyFrameId.RioWingsLevelLegsHanging, 3),
                Show(EnemyFrameId.RioWingsUpLegsSpread, 3),
                Show(EnemyFrameId.RioWingsLevelLegsSpread, 3),
                Show(EnemyFrameId.RioWingsUpClawsCurled, 3),
                Cue(new RioCue(RioCueKind.AnimationFinished)),
            ],

            // Level wings with claws, then raised wings with claws.
            [RioSegment.SwoopLoop] = [
                Show(EnemyFrameId.RioWingsLevelClawsCurled, 3),
                Show(EnemyFrameId.RioWingsUpClawsCurled, 3),
            ],

            // The opening played backwards from curled claws to hanging legs, then a finish cue.
            [RioSegment.SwoopCooldown] = [
                Show(EnemyFrameId.RioWingsUpClawsCurled, 3),
                Show(EnemyFrameId.RioWingsLevelLegsSpread, 3),
                Show(EnemyFrameId.RioWingsUpLegsSpread, 3),
                Show(EnemyFrameId.RioWingsLevelLegsHanging, 3),
                Show(EnemyFrameId.RioWingsUpLegsHanging, 3),
                Cue(new RioCue(RioCueKind.AnimationFinished)),
            ],
        });

    // Hover is three tucked wingbeats followed by two hanging wingbeats.
    private const int TuckedWingbeats = 3;
    private const int HangingWingbeats = 2;

    /// <summary>
    /// Builds a new array on each call. One hover cycle lasts 3 × (4 + 4) + 2 × (4 + 4) = 40 units.
    /// </summary>
    private static AnimationPhase<RioSegment>[] Hover() => [
        Segments.Repeated(RioSegment.TuckedWingbeat, TuckedWingbeats),
        Segments.Repeated(RioSegment.HangingWingbeat, HangingWingbeats),
    ];

    private static AnimationBeat<EnemyFrameId, RioCue> Show(EnemyFrameId frame, int duration) =>
        new AnimationBeat<EnemyFrameId, RioCue>.Frame(frame, duration);

    private static AnimationBeat<EnemyFrameId, RioCue> Cue(RioCue cue) =>
        new AnimationBeat<EnemyFrameId, RioCue>.Event(cue);

    /// <summary>
    /// One pass of the swoop loop lasts 3 + 3 = 6 units.
    /// </summary>
    internal static Dictionary<RioSegment, Animation<RioSegment>> StartingAt { get; } =
        new Dictionary<RioSegment, Animation<RioSegment>>
        {
            // One tucked wingbeat, then the hover, looping.
            [RioSegment.TuckedWingbeat] = Animation<RioSegment>.Looping([Segments.Whole(RioSegment.TuckedWingbeat), .. Hover()]),

            [RioSegment.SwoopOpening] = new([Segments.Whole(RioSegment.SwoopOpening)], AnimationEnd.Holds),
            [RioSegment.SwoopLoop] = Animation<RioSegment>.Looping([Segments.Whole(RioSegment.SwoopLoop)]),

            // The cooldown plays once and holds.
            [RioSegment.SwoopCooldown] = new([Segments.Whole(RioSegment.SwoopCooldown)], AnimationEnd.Holds),
        };

    /// <summary>
    /// Only the four keyed segments can start an animation. HangingWingbeat has no entry, so
    /// passing it makes the indexer throw KeyNotFoundException.
    /// </summary>
    internal static Animation<RioSegment> StartingWith(RioSegment segment) => StartingAt[segment];

    /// <summary>
    /// The hover again, after a swoop, with one more tucked wingbeat closing each cycle.
    /// </summary>
    internal static Animation<RioSegment> PostSwoopHover { get; } =
        Animation<RioSegment>.Looping([
            .. Hover(),
            Segments.Whole(RioSegment.TuckedWingbeat),
        ]);
}
