namespace SuperMetroid.Core.Enemies.Magdollite;

using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

/// <summary>
/// Frame timing for a Magdollite head in both mirror-image flows.
/// </summary>
/// <remarks>
/// The segments mirror the original left-to-right and right-to-left dives,
/// descents, pauses, ascents, and arrivals at the authored coordinates.
/// </remarks>
internal static partial class MagdolliteHeadAnimations
{
    /// <summary>
    /// Descent and ascent distances for the lowering and raising platform.
    /// </summary>
    private const int PillarTravel = 24;

    /// <summary>
    /// Frame sequence and platform movement for all authored head segments.
    /// </summary>
    internal static AnimationSegments<MagdolliteHeadSegment, EnemyFrameId, MagdolliteHeadCue> Segments { get; } = new(
        new Dictionary<MagdolliteHeadSegment, AnimationBeat<EnemyFrameId, MagdolliteHeadCue>[]>
        {
            [MagdolliteHeadSegment.LeftIdle] = new AnimationBeat<EnemyFrameId, MagdolliteHeadCue>[]
            {
                Show(EnemyFrameId.MagdolliteHeadFacingLeftHigh, 13),
                Show(EnemyFrameId.MagdolliteHeadFacingLeftMid, 13),
                Show(EnemyFrameId.MagdolliteHeadFacingLeftLow, 13),
                Show(EnemyFrameId.MagdolliteHeadFacingLeftMid, 13)
            },
            [MagdolliteHeadSegment.LeftSubmerge] = new AnimationBeat<EnemyFrameId, MagdolliteHeadCue>[]
            {
                Show(EnemyFrameId.MagdolliteHeadFacingLeftMid, 5),
                Cue(new MagdolliteHeadCue.Move(new Offset16<RoomPixels>(0, 2))),

                Show(EnemyFrameId.MagdolliteHeadFacingLeftMid, 5),
                Show(EnemyFrameId.MagdolliteSinkingFacingLeft, 5),
                Show(EnemyFrameId.MagdolliteSunkFacingLeft, 5),
                Cue(new MagdolliteHeadCue.Move(new Offset16<RoomPixels>(0, 2))),

                Show(EnemyFrameId.MagdolliteSunkFacingLeft, 5),
                Cue(new MagdolliteHeadCue.Signal(MagdolliteHeadCueKind.SinkAndShowParts))
            },
            [MagdolliteHeadSegment.LeftRaisePillar] = new AnimationBeat<EnemyFrameId, MagdolliteHeadCue>[]
            {
                Cue(new MagdolliteHeadCue.MoveWithPillar(new Offset16<RoomPixels>(0, -1))),
                Show(EnemyFrameId.MagdolliteMoundFacingLeft, 1)
            },
            [MagdolliteHeadSegment.LeftPillarRaised] = new AnimationBeat<EnemyFrameId, MagdolliteHeadCue>[]
            {
                Cue(new MagdolliteHeadCue.Signal(MagdolliteHeadCueKind.FinishSubmerge))
            },
            [MagdolliteHeadSegment.LeftEmerge] = new AnimationBeat<EnemyFrameId, MagdolliteHeadCue>[]
            {
                Cue(new MagdolliteHeadCue.Signal(MagdolliteHeadCueKind.RestoreOrigins))
            },
            [MagdolliteHeadSegment.LeftLowerPillar] = new AnimationBeat<EnemyFrameId, MagdolliteHeadCue>[]
            {
                Cue(new MagdolliteHeadCue.MoveWithPillar(
                    new Offset16<RoomPixels>(0, 1))),
                Show(EnemyFrameId.MagdolliteMoundFacingLeft, 1)
            },
            [MagdolliteHeadSegment.LeftSurfacing] = new AnimationBeat<EnemyFrameId, MagdolliteHeadCue>[]
            {
                Cue(new MagdolliteHeadCue.Signal(MagdolliteHeadCueKind.SurfaceAndHideParts)),
                Show(EnemyFrameId.MagdolliteSunkFacingLeft, 5),
                Cue(new MagdolliteHeadCue.Move(new Offset16<RoomPixels>(0, -2))),

                Show(EnemyFrameId.MagdolliteSunkFacingLeft, 5),
                Show(EnemyFrameId.MagdolliteSinkingFacingLeft, 5),
                Show(EnemyFrameId.MagdolliteHeadFacingLeftMid, 5),
                Cue(new MagdolliteHeadCue.Move(new Offset16<RoomPixels>(0, -2))),

                Show(EnemyFrameId.MagdolliteHeadFacingLeftMid, 5),
                Cue(new MagdolliteHeadCue.Signal(MagdolliteHeadCueKind.FinishEmerge))
            },
            [MagdolliteHeadSegment.RightIdle] = new AnimationBeat<EnemyFrameId, MagdolliteHeadCue>[]
            {
                Show(EnemyFrameId.MagdolliteHeadFacingRightHigh, 13),
                Show(EnemyFrameId.MagdolliteHeadFacingRightMid, 13),
                Show(EnemyFrameId.MagdolliteHeadFacingRightLow, 13),
                Show(EnemyFrameId.MagdolliteHeadFacingRightMid, 13)
            },
            [MagdolliteHeadSegment.RightSubmerge] = new AnimationBeat<EnemyFrameId, MagdolliteHeadCue>[]
            {
                Show(EnemyFrameId.MagdolliteHeadFacingRightMid, 5),
                Cue(new MagdolliteHeadCue.Move(new Offset16<RoomPixels>(0, 2))),

                Show(EnemyFrameId.MagdolliteHeadFacingRightMid, 5),
                Show(EnemyFrameId.MagdolliteSinkingFacingRight, 5),
                Show(EnemyFrameId.MagdolliteSunkFacingRight, 5),
                Cue(new MagdolliteHeadCue.Move(new Offset16<RoomPixels>(0, 2))),

                Show(EnemyFrameId.MagdolliteSunkFacingRight, 5),
                Cue(new MagdolliteHeadCue.Signal(MagdolliteHeadCueKind.SinkAndShowParts))
            },
            [MagdolliteHeadSegment.RightRaisePillar] = new AnimationBeat<EnemyFrameId, MagdolliteHeadCue>[]
            {
                Cue(new MagdolliteHeadCue.MoveWithPillar(new Offset16<RoomPixels>(0, -1))),
                Show(EnemyFrameId.MagdolliteMoundFacingRight, 1)
            },
            [MagdolliteHeadSegment.RightPillarRaised] = new AnimationBeat<EnemyFrameId, MagdolliteHeadCue>[]
            {
                Cue(new MagdolliteHeadCue.Signal(MagdolliteHeadCueKind.FinishSubmerge))
            },
            [MagdolliteHeadSegment.RightEmerge] = new AnimationBeat<EnemyFrameId, MagdolliteHeadCue>[]
            {
                Cue(new MagdolliteHeadCue.Signal(MagdolliteHeadCueKind.RestoreOrigins))
            },
            [MagdolliteHeadSegment.RightLowerPillar] = new AnimationBeat<EnemyFrameId, MagdolliteHeadCue>[]
            {
                Cue(new MagdolliteHeadCue.MoveWithPillar(
                    new Offset16<RoomPixels>(0, 1))),
                Show(EnemyFrameId.MagdolliteMoundFacingRight, 1)
            },
            [MagdolliteHeadSegment.RightSurfacing] = new AnimationBeat<EnemyFrameId, MagdolliteHeadCue>[]
            {
                Cue(new MagdolliteHeadCue.Signal(MagdolliteHeadCueKind.SurfaceAndHideParts)),
                Show(EnemyFrameId.MagdolliteSunkFacingRight, 5),
                Cue(new MagdolliteHeadCue.Move(new Offset16<RoomPixels>(0, -2))),

                Show(EnemyFrameId.MagdolliteSunkFacingRight, 5),
                Show(EnemyFrameId.MagdolliteSinkingFacingRight, 5),
                Show(EnemyFrameId.MagdolliteHeadFacingRightMid, 5),
                Cue(new MagdolliteHeadCue.Move(new Offset16<RoomPixels>(0, -2))),

                Show(EnemyFrameId.MagdolliteHeadFacingRightMid, 5),
                Cue(new MagdolliteHeadCue.Signal(MagdolliteHeadCueKind.FinishEmerge))
            }
        });

    /// <summary>
    /// Single-segment or multi-phase animations from each head entry state.
    /// </summary>
    internal static Dictionary<MagdolliteHeadSegment, Animation<MagdolliteHeadSegment>> StartingAt { get; } = new()
    {
        [MagdolliteHeadSegment.LeftIdle] = Animation<MagdolliteHeadSegment>.Looping(
            [Segments.Whole(MagdolliteHeadSegment.LeftIdle)]),
        [MagdolliteHeadSegment.LeftSubmerge] = new(
            [
                Segments.Whole(MagdolliteHeadSegment.LeftSubmerge),
                Segments.Repeated(MagdolliteHeadSegment.LeftRaisePillar, PillarTravel),
                Segments.Whole(MagdolliteHeadSegment.LeftPillarRaised)
            ],
            AnimationEnd.Holds),
        [MagdolliteHeadSegment.LeftEmerge] = new(
            [
                Segments.Whole(MagdolliteHeadSegment.LeftEmerge),
                Segments.Repeated(MagdolliteHeadSegment.LeftLowerPillar, PillarTravel),
                Segments.Whole(MagdolliteHeadSegment.LeftSurfacing)
            ],
            AnimationEnd.Holds),
        [MagdolliteHeadSegment.RightIdle] = Animation<MagdolliteHeadSegment>.Looping(
            [Segments.Whole(MagdolliteHeadSegment.RightIdle)]),
        [MagdolliteHeadSegment.RightSubmerge] = new(
            [
                Segments.Whole(MagdolliteHeadSegment.RightSubmerge),
                Segments.Repeated(MagdolliteHeadSegment.RightRaisePillar, PillarTravel),
                Segments.Whole(MagdolliteHeadSegment.RightPillarRaised)
            ],
            AnimationEnd.Holds),
        [MagdolliteHeadSegment.RightEmerge] = new(
            [
                Segments.Whole(MagdolliteHeadSegment.RightEmerge),
                Segments.Repeated(MagdolliteHeadSegment.RightLowerPillar, PillarTravel),
                Segments.Whole(MagdolliteHeadSegment.RightSurfacing)
            ],
            AnimationEnd.Holds)
    };

    /// <summary>
    /// Creates a visible frame.
    /// </summary>
    /// <param name="frame">Artwork frame to display.</param>
    /// <param name="duration">Display duration in frames.</param>
    private static AnimationBeat<EnemyFrameId, MagdolliteHeadCue> Show(EnemyFrameId frame, int duration) =>
        new AnimationBeat<EnemyFrameId, MagdolliteHeadCue>.Frame(frame, duration);

    /// <summary>
    /// Creates a timed platform, phase, or choreography cue.
    /// </summary>
    /// <param name="cue">Effect to apply when the beat begins.</param>
    private static AnimationBeat<EnemyFrameId, MagdolliteHeadCue> Cue(MagdolliteHeadCue cue) =>
        new AnimationBeat<EnemyFrameId, MagdolliteHeadCue>.Event(cue);
}
