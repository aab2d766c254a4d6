/*
 * Defines the Evir's animation data in two static tables. Segments maps each segment to its beats:
 * timed frames, one held frame, or instant cues. StartingAt chains segments into whole animations
 * and is keyed by the segment each animation begins with. Within a chain, some segments repeat a
 * fixed number of times, and each animation either loops or holds at its end. StartingAt reads
 * Segments while it is built, which works because static initializers in one file run in textual
 * order and Segments comes first.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Evir;

/// <summary>
/// Evir artwork segments and animations: the two faces, the arms,
/// and the regenerating spine ball, as engine data.
/// </summary>
internal static partial class EvirAnimations
{
    /// <summary>
    /// The four-frame arm wave plays this many times before the folded pose: 4 × 4 × 10 = 160
    /// duration units of waving, then 48 folded, for 208 per loop.
    /// </summary>
    private const int ArmWaves = 4;
    /// <summary>
    /// Each regrowing run shows its frame for 8 and then raises AdvanceRegenerationOffset, so the
    /// offset advances 8 times over 64 duration units.
    /// </summary>
    private const int RegrowthSteps = 8;

    /// <summary>
    /// Left and right sets share their timings, so a body cycle lasts 60 and an arm wave 40 on
    /// either side. ProjectileRegenerating has no frame: both cues fire at once, with the starting
    /// offset set before the spit sound.
    /// </summary>
    internal static AnimationSegments<EvirSegment, EnemyFrameId, EvirCue> Segments { get; } =
        new(new Dictionary<EvirSegment, AnimationBeat<EnemyFrameId, EvirCue>[]>
        {
            [EvirSegment.BodyFacingLeft] =
            [
                Show(EnemyFrameId.EvirBodyFacingLeftLegsTucked, 10),
                Show(EnemyFrameId.EvirBodyFacingLeftLegsCurling, 10),
                Show(EnemyFrameId.EvirBodyFacingLeftLegsLowering, 10),
                Show(EnemyFrameId.EvirBodyFacingLeftLegsHanging, 10),
                Show(EnemyFrameId.EvirBodyFacingLeftLegsStretched, 10),
                Show(EnemyFrameId.EvirBodyFacingLeftLegsLifting, 10)
            ],
            [EvirSegment.ArmsFacingLeft] =
            [
                Show(EnemyFrameId.EvirArmsFacingLeftReaching, 10),
                Show(EnemyFrameId.EvirArmsFacingLeftCurling, 10),
                Show(EnemyFrameId.EvirArmsFacingLeftFolding, 10),
                Show(EnemyFrameId.EvirArmsFacingLeftSpreading, 10)
            ],
            [EvirSegment.ArmsFoldedFacingLeft] =
            [
                Show(EnemyFrameId.EvirArmsFacingLeftFolded, 48)
            ],
            [EvirSegment.BodyFacingRight] =
            [
                Show(EnemyFrameId.EvirBodyFacingRightLegsTucked, 10),
                Show(EnemyFrameId.EvirBodyFacingRightLegsCurling, 10),
                Show(EnemyFrameId.EvirBodyFacingRightLegsLowering, 10),
                Show(EnemyFrameId.EvirBodyFacingRightLegsHanging, 10),
                Show(EnemyFrameId.EvirBodyFacingRightLegsStretched, 10),
                Show(EnemyFrameId.EvirBodyFacingRightLegsLifting, 10)
            ],
            [EvirSegment.ArmsFacingRight] =
            [
                Show(EnemyFrameId.EvirArmsFacingRightReaching, 10),
                Show(EnemyFrameId.EvirArmsFacingRightCurling, 10),
                Show(EnemyFrameId.EvirArmsFacingRightFolding, 10),
                Show(EnemyFrameId.EvirArmsFacingRightSpreading, 10)
            ],
            [EvirSegment.ArmsFoldedFacingRight] =
            [
                Show(EnemyFrameId.EvirArmsFacingRightFolded, 48)
            ],
            [EvirSegment.ProjectileIdle] =
            [
                new AnimationBeat<EnemyFrameId, EvirCue>.HeldFrame(EnemyFrameId.EvirSpineBall)
            ],
            [EvirSegment.ProjectileRegenerating] =
            [
                Cue(new EvirCue(EvirCueKind.SetInitialRegenerationOffset)),
                Cue(new EvirCue(EvirCueKind.PlaySpitSound))
            ],
            [EvirSegment.ProjectileRegrowing] =
            [
                Show(EnemyFrameId.EvirSpineBallRegrowing, 8),
                Cue(new EvirCue(EvirCueKind.AdvanceRegenerationOffset))
            ],
            [EvirSegment.ProjectileRegrown] =
            [
                Show(EnemyFrameId.EvirSpineBall, 16),
                Cue(new EvirCue(EvirCueKind.FinishRegeneration))
            ]
        });

    /// <summary>
    /// ArmsFolded, ProjectileRegrowing and ProjectileRegrown are not keys and appear only inside
    /// other animations. Regeneration holds on the regrown spine ball after FinishRegeneration
    /// fires.
    /// </summary>
    internal static Dictionary<EvirSegment, Animation<EvirSegment>> StartingAt { get; } =
        new()
        {
            [EvirSegment.BodyFacingLeft] =
                Animation<EvirSegment>.Looping([Segments.Whole(EvirSegment.BodyFacingLeft)]),
            [EvirSegment.ArmsFacingLeft] =
                Animation<EvirSegment>.Looping([
                    Segments.Repeated(EvirSegment.ArmsFacingLeft, ArmWaves),
                    Segments.Whole(EvirSegment.ArmsFoldedFacingLeft)]),
            [EvirSegment.BodyFacingRight] =
                Animation<EvirSegment>.Looping([Segments.Whole(EvirSegment.BodyFacingRight)]),
            [EvirSegment.ArmsFacingRight] =
                Animation<EvirSegment>.Looping([
                    Segments.Repeated(EvirSegment.ArmsFacingRight, ArmWaves),
                    Segments.Whole(EvirSegment.ArmsFoldedFacingRight)]),
            [EvirSegment.ProjectileIdle] =
                new Animation<EvirSegment>(
                    [Segments.Whole(EvirSegment.ProjectileIdle)],
                    AnimationEnd.Holds),
            [EvirSegment.ProjectileRegenerating] =
                new Animation<EvirSegment>(
                    [
                        Segments.Whole(EvirSegment.ProjectileRegenerating),
                        Segments.Repeated(EvirSegment.ProjectileRegrowing, RegrowthSteps),
                        Segments.Whole(EvirSegment.ProjectileRegrown)
                    ],
                    end: AnimationEnd.Holds)
        };

    /// <summary>
    /// This is plain dictionary indexing, so a segment that is not a key, such as
    /// ProjectileRegrowing, throws KeyNotFoundException.
    /// </summary>
    internal static Animation<EvirSegment> StartingWith(EvirSegment segment)
    {
        return StartingAt[segment];
    }

    /// <summary>An artwork phase that shows a frame for one duration.</summary>
    private static AnimationBeat<EnemyFrameId, EvirCue> Show(EnemyFrameId frame, int duration)
    {
        return new AnimationBeat<EnemyFrameId, EvirCue>.Frame(frame, duration);
    }

    /// <summary>An instant trigger point.</summary>
    private static AnimationBeat<EnemyFrameId, EvirCue> Cue(EvirCue cue)
    {
        // An event beat has no duration, so consecutive cues fire with no frame between them.
        return new AnimationBeat<EnemyFrameId, EvirCue>.Event(cue);
    }
}
