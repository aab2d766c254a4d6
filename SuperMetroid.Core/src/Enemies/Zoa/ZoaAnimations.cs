/*
 * Builds the Zoa's animation data: four beat lists keyed by segment, and a looping animation made
 * from each whole segment. The shooting beat lists mix launch-speed cues in with their frames,
 * while the rising lists only cycle frames. Segments is declared above StartingAt, so it is built
 * first, and StartingAt reads it through Segments.Whole.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Zoa;

[StateGraphCatalog]
internal static partial class ZoaAnimations
{
    /// <summary>
    /// The left and right entries use the same Shooting or Rising builder and differ only in their
    /// frame ids, so timings and speed cues match in both directions.
    /// </summary>
    internal static AnimationSegments<ZoaSegment, EnemyFrameId, ZoaCue> Segments { get; }
        = new(
            new Dictionary<ZoaSegment, AnimationBeat<EnemyFrameId, ZoaCue>[]>
            {
                [ZoaSegment.FacingLeftShooting] = Shooting(
                    EnemyFrameId.ZoaDartingFacingLeftTailTucked,
                    EnemyFrameId.ZoaDartingFacingLeftTailKicking,
                    EnemyFrameId.ZoaDartingFacingLeftTailExtended),
                [ZoaSegment.FacingLeftRising] = Rising(
                    EnemyFrameId.ZoaSwimmingFacingLeftLegsIn,
                    EnemyFrameId.ZoaSwimmingFacingLeftLegsPaddling,
                    EnemyFrameId.ZoaSwimmingFacingLeftLegsOut),
                [ZoaSegment.FacingRightShooting] = Shooting(
                    EnemyFrameId.ZoaDartingFacingRightTailTucked,
                    EnemyFrameId.ZoaDartingFacingRightTailKicking,
                    EnemyFrameId.ZoaDartingFacingRightTailExtended),
                [ZoaSegment.FacingRightRising] = Rising(
                    EnemyFrameId.ZoaSwimmingFacingRightLegsIn,
                    EnemyFrameId.ZoaSwimmingFacingRightLegsPaddling,
                    EnemyFrameId.ZoaSwimmingFacingRightLegsOut)
            });

    /// <summary>
    /// Each segment maps to a loop of that entire segment. A segment missing here would make
    /// StartingWith throw KeyNotFoundException from the dictionary indexer.
    /// </summary>
    internal static Dictionary<ZoaSegment, Animation<ZoaSegment>> StartingAt { get; }
        = new Dictionary<ZoaSegment, Animation<ZoaSegment>>
        {
            [ZoaSegment.FacingLeftShooting] = Animation<ZoaSegment>.Looping([Segments.Whole(ZoaSegment.FacingLeftShooting)]),
            [ZoaSegment.FacingLeftRising] = Animation<ZoaSegment>.Looping([Segments.Whole(ZoaSegment.FacingLeftRising)]),
            [ZoaSegment.FacingRightShooting] = Animation<ZoaSegment>.Looping([Segments.Whole(ZoaSegment.FacingRightShooting)]),
            [ZoaSegment.FacingRightRising] = Animation<ZoaSegment>.Looping([Segments.Whole(ZoaSegment.FacingRightRising)])
        };

    internal static Animation<ZoaSegment> StartingWith(ZoaSegment segment)
        => StartingAt[segment];

    /// <summary>
    /// Each speed cue sits just before the frame it pairs with, so the speed changes as that frame
    /// starts. The cycle is slow for 64 ticks (tucked), middle for 8 (kicking), then fast for 48
    /// (extended). That is 120 ticks in all before the loop returns to the slow cue.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, ZoaCue>[] Shooting(
        EnemyFrameId tailTucked,
        EnemyFrameId tailKicking,
        EnemyFrameId tailExtended)
        =>
        [
            Cue(new ZoaCue(ZoaSpeedDefinitions.SlowLaunchSpeed)),
            Show(tailTucked, 64),
            Cue(new ZoaCue(ZoaSpeedDefinitions.MiddleLaunchSpeed)),
            Show(tailKicking, 8),
            Cue(new ZoaCue(ZoaSpeedDefinitions.FastLaunchSpeed)),
            Show(tailExtended, 48)
        ];

    /// <summary>
    /// There are no cues here, so LaunchSpeed keeps whatever value it last had while rising; a
    /// cycle is three frames of 4 ticks, 12 in all.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, ZoaCue>[] Rising(
        EnemyFrameId legsIn,
        EnemyFrameId legsPaddling,
        EnemyFrameId legsOut)
        =>
        [
            Show(legsIn, 4),
            Show(legsPaddling, 4),
            Show(legsOut, 4)
        ];

    /// <summary>
    /// Show and Cue wrap a frame or an event into the beat union that the playback walks.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, ZoaCue> Show(EnemyFrameId frame, int duration)
        => new AnimationBeat<EnemyFrameId, ZoaCue>.Frame(frame, duration);

    private static AnimationBeat<EnemyFrameId, ZoaCue> Cue(ZoaCue cue)
        => new AnimationBeat<EnemyFrameId, ZoaCue>.Event(cue);
}
