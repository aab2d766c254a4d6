/*
 * Describes the Holtz enemy's animation as data. Segments maps each segment to its beats: timed
 * frames, duration-less held frames and cue events. StartingAt maps each starting segment to the
 * Animation built from those beats. StartingWith is the lookup for callers. Segments must be
 * initialised before StartingAt reads it, and static property initialisers run in textual order,
 * so the two declarations must keep their current order.
 */
namespace SuperMetroid.Core.Enemies.Rios;

using global::SuperMetroid.Core.Animation;
using global::SuperMetroid.Core.Enemies.Artwork;

internal static partial class HoltzAnimations
{
    /// <summary>
    /// Frame durations add up per segment. IdleWingbeat is 4 × 11 = 44. PrepareToSwoop is
    /// 3+3+3+3+2+1+2+3+3 = 23. Cooldown walks the swoop frames back in reverse over 17. Flames
    /// cycles through 6+4+3 = 13. Several segments begin with a HideFlames or ShowFlames cue, so
    /// the flame state is set on entry.
    /// </summary>
    internal static AnimationSegments<HoltzSegment, EnemyFrameId, HoltzCue> Segments { get; } = new(new Dictionary<HoltzSegment, AnimationBeat<EnemyFrameId, HoltzCue>[]>()
    {
        [HoltzSegment.Idle] = [Cue(new(HoltzCueKind.HideFlames))],
        [HoltzSegment.IdleWingbeat] = [
            Show(EnemyFrameId.HoltzWingsRaised, 11), Show(EnemyFrameId.HoltzWingsLevel, 11), Show(EnemyFrameId.HoltzWingsLevelDropped, 11), Show(EnemyFrameId.HoltzWingsLevel, 11),
        ],
        [HoltzSegment.PrepareToSwoop] = [
            Cue(new(HoltzCueKind.HideFlames)),
            Show(EnemyFrameId.HoltzWingsLevelDropped, 3), Show(EnemyFrameId.HoltzWingsLifting, 3), Show(EnemyFrameId.HoltzWingsTilting, 3),
            Show(EnemyFrameId.HoltzWingsOpening, 3), Show(EnemyFrameId.HoltzWingsSpread, 2), Show(EnemyFrameId.HoltzWingsFullySpread, 1),
            Show(EnemyFrameId.HoltzWingsClosing, 2), Show(EnemyFrameId.HoltzWingsFolding, 3), Show(EnemyFrameId.HoltzWingsFolded, 3),
            Cue(new(HoltzCueKind.AnimationFinished)),
        ],
        [HoltzSegment.Descending] = [Cue(new(HoltzCueKind.HideFlames)), Hold(EnemyFrameId.HoltzWingsFolded)],
        [HoltzSegment.AscentOpening] = [
            Cue(new(HoltzCueKind.HideFlames)), Show(EnemyFrameId.HoltzWingsFolded, 3), Show(EnemyFrameId.HoltzWingsFolding, 3), Show(EnemyFrameId.HoltzWingsSwept, 3),
            Cue(new(HoltzCueKind.AnimationFinished)),
        ],
        [HoltzSegment.Ascending] = [Cue(new(HoltzCueKind.ShowFlames)), Hold(EnemyFrameId.HoltzWingsSwept)],
        [HoltzSegment.Cooldown] = [
            Cue(new(HoltzCueKind.ShowFlames)),
            Show(EnemyFrameId.HoltzWingsSwept, 3), Show(EnemyFrameId.HoltzWingsFolding, 3), Show(EnemyFrameId.HoltzWingsClosing, 2),
            Show(EnemyFrameId.HoltzWingsFullySpread, 1), Show(EnemyFrameId.HoltzWingsSpread, 2), Show(EnemyFrameId.HoltzWingsOpening, 3),
            Show(EnemyFrameId.HoltzWingsTilting, 1), Show(EnemyFrameId.HoltzWingsLifting, 1), Show(EnemyFrameId.HoltzWingsLevelDropped, 1),
            Cue(new(HoltzCueKind.AnimationFinished)),
        ],
        [HoltzSegment.Flames] = [Show(EnemyFrameId.HoltzFlameLarge, 6), Show(EnemyFrameId.HoltzFlameMedium, 4), Show(EnemyFrameId.HoltzFlameSmall, 3)],
    });

    /// <summary>
    /// Idle fires its single cue and then leads into IdleWingbeat. Flames loops. Every other
    /// segment plays once and ends with AnimationEnd.Holds. IdleWingbeat has no key of its own
    /// here.
    /// </summary>
    internal static Dictionary<HoltzSegment, Animation<HoltzSegment>> StartingAt { get; } = new()
    {
        [HoltzSegment.Idle] = Animation<HoltzSegment>.LeadingInto([Segments.Whole(HoltzSegment.Idle)], [Segments.Whole(HoltzSegment.IdleWingbeat)]),
        [HoltzSegment.PrepareToSwoop] = new([Segments.Whole(HoltzSegment.PrepareToSwoop)], AnimationEnd.Holds),
        [HoltzSegment.Descending] = new([Segments.Whole(HoltzSegment.Descending)], AnimationEnd.Holds),
        [HoltzSegment.AscentOpening] = new([Segments.Whole(HoltzSegment.AscentOpening)], AnimationEnd.Holds),
        [HoltzSegment.Ascending] = new([Segments.Whole(HoltzSegment.Ascending)], AnimationEnd.Holds),
        [HoltzSegment.Cooldown] = new([Segments.Whole(HoltzSegment.Cooldown)], AnimationEnd.Holds),
        [HoltzSegment.Flames] = Animation<HoltzSegment>.Looping([Segments.Whole(HoltzSegment.Flames)]),
    };

    /// <summary>
    /// This is a plain dictionary index, so a segment missing from StartingAt, such as
    /// IdleWingbeat, throws KeyNotFoundException.
    /// </summary>
    internal static Animation<HoltzSegment> StartingWith(HoltzSegment segment) => StartingAt[segment];

    private static AnimationBeat<EnemyFrameId, HoltzCue> Show(EnemyFrameId frame, int duration) => new AnimationBeat<EnemyFrameId, HoltzCue>.Frame(frame, duration);
    /// <summary>
    /// Unlike Show, a held frame is given no duration.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, HoltzCue> Hold(EnemyFrameId frame) => new AnimationBeat<EnemyFrameId, HoltzCue>.HeldFrame(frame);
    private static AnimationBeat<EnemyFrameId, HoltzCue> Cue(HoltzCue cue) => new AnimationBeat<EnemyFrameId, HoltzCue>.Event(cue);
}
