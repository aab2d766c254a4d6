using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Dragon;

/// <summary>
/// The Dragon's body and wing animations, facing left or right: a still body, flapping wings, and
/// the spitting attack whose end tells the body its attack has finished.
/// </summary>
internal static partial class DragonAnimations
{
    /// <summary>How long each wing pose lasts.</summary>
    private const int WingBeatUpdates = 8;

    internal static AnimationSegments<DragonSegment, EnemyFrameId, DragonCue> Segments { get; } = new(
        new Dictionary<DragonSegment, AnimationBeat<EnemyFrameId, DragonCue>[]>
        {
            [DragonSegment.IdleFacingLeft] = [Hold(EnemyFrameId.DragonBodyFacingLeft)],
            [DragonSegment.IdleFacingRight] = [Hold(EnemyFrameId.DragonBodyFacingRight)],
            [DragonSegment.WingsFacingLeft] =
            [
                Show(EnemyFrameId.DragonWingFacingLeftRaised, WingBeatUpdates),
                Show(EnemyFrameId.DragonWingFacingLeftLowered, WingBeatUpdates)
            ],
            [DragonSegment.WingsFacingRight] =
            [
                Show(EnemyFrameId.DragonWingFacingRightRaised, WingBeatUpdates),
                Show(EnemyFrameId.DragonWingFacingRightLowered, WingBeatUpdates)
            ],
            [DragonSegment.AttackingFacingLeft] = Spitting(
                EnemyFrameId.DragonSpittingFacingLeftHeadBack,
                EnemyFrameId.DragonSpittingFacingLeftHeadRaised,
                EnemyFrameId.DragonSpittingFacingLeftHeadForward,
                EnemyFrameId.DragonBodyFacingLeft),
            [DragonSegment.AttackingFacingRight] = Spitting(
                EnemyFrameId.DragonSpittingFacingRightHeadBack,
                EnemyFrameId.DragonSpittingFacingRightHeadRaised,
                EnemyFrameId.DragonSpittingFacingRightHeadForward,
                EnemyFrameId.DragonBodyFacingRight)
        });

    /// <summary>
    /// Wings flap for as long as they last; the body's idle and attack play once and hold.
    /// </summary>
    internal static Dictionary<DragonSegment, Animation<DragonSegment>> StartingAt { get; } =
        Enum.GetValues<DragonSegment>().ToDictionary(
            segment => segment,
            segment => segment is DragonSegment.WingsFacingLeft or DragonSegment.WingsFacingRight
                ? Animation<DragonSegment>.Looping([Segments.Whole(segment)])
                : new Animation<DragonSegment>([Segments.Whole(segment)], AnimationEnd.Holds));

    /// <summary>Throws KeyNotFoundException for a segment with no animation.</summary>
    internal static Animation<DragonSegment> StartingWith(DragonSegment segment) => StartingAt[segment];

    /// <summary>
    /// The head drawn back, raised and thrust forward as the fireball leaves, then raised again;
    /// the attack finishes and the body rests.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, DragonCue>[] Spitting(
        EnemyFrameId headBack, EnemyFrameId headRaised, EnemyFrameId headForward, EnemyFrameId body) =>
    [
        Show(headBack, 8),
        Show(headRaised, 8),
        Show(headForward, 16),
        Show(headRaised, 8),
        Cue(new DragonCue(DragonCueKind.FinishAttack)),
        Hold(body)
    ];

    private static AnimationBeat<EnemyFrameId, DragonCue> Hold(EnemyFrameId frame) =>
        new AnimationBeat<EnemyFrameId, DragonCue>.HeldFrame(frame);

    private static AnimationBeat<EnemyFrameId, DragonCue> Show(EnemyFrameId frame, int duration) =>
        new AnimationBeat<EnemyFrameId, DragonCue>.Frame(frame, duration);

    private static AnimationBeat<EnemyFrameId, DragonCue> Cue(DragonCue cue) =>
        new AnimationBeat<EnemyFrameId, DragonCue>.Event(cue);
}
