/*
 * Builds the scripted beat sequences for Ceres Station doors and walls, one set per facing side,
 * along with the starting animations that callers fetch through Segments and StartingWith. Each
 * door pose set is passed to SegmentBeats, which maps every segment to cues, pauses and frames,
 * and the result is wrapped in one AnimationSegments per side. Starts then chains those segments.
 * Door segments run through the rest of the close-and-reopen sequence and lead into the Open
 * segment, while elevator and wall segments hold a single frame. The static properties read one
 * another, so their declaration order matters.
 */
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;
using static SuperMetroid.Core.Animation.AnimationBeats<SuperMetroid.Core.Enemies.Artwork.EnemyFrameId, SuperMetroid.Core.Areas.Ceres.CeresDoorCue>;

namespace SuperMetroid.Core.Areas.Ceres;

// Ceres Station's reusable door artworks and behavioral poses.
internal static partial class CeresDoorAnimations
{
    /// <summary>
    /// Number of updates each of the four sliding poses lasts while the door closes or reopens;
    /// Closing passes it to Steady.
    /// </summary>
    private const int SlideUpdates = 5;

    internal static AnimationSegments<CeresDoorSegment, EnemyFrameId, CeresDoorCue> Segments(
        HorizontalDirection facing) => SegmentsBySide[facing];

    /// <summary>
    /// Looks up a prebuilt animation. Open has no entry in Starts, so asking for it throws
    /// KeyNotFoundException, as does a side other than Left or Right.
    /// </summary>
    internal static Animation<CeresDoorSegment> StartingWith(
        HorizontalDirection facing,
        CeresDoorSegment segment) => StartingAtBySide[facing][segment];

    /// <summary>
    /// Poses run from fully open to closed in constructor order, and the segment beats read them by
    /// name.
    /// </summary>
    private static CeresDoorPoses RightFacing { get; } = new(
        EnemyFrameId.CeresDoorFacingRightOpen,
        EnemyFrameId.CeresDoorFacingRightThreeQuartersOpen,
        EnemyFrameId.CeresDoorFacingRightHalfOpen,
        EnemyFrameId.CeresDoorFacingRightQuarterOpen,
        EnemyFrameId.CeresDoorFacingRightClosed);

    private static CeresDoorPoses LeftFacing { get; } = new(
        EnemyFrameId.CeresDoorFacingLeftOpen,
        EnemyFrameId.CeresDoorFacingLeftThreeQuartersOpen,
        EnemyFrameId.CeresDoorFacingLeftHalfOpen,
        EnemyFrameId.CeresDoorFacingLeftQuarterOpen,
        EnemyFrameId.CeresDoorFacingLeftClosed);

    /// <summary>
    /// Maps each segment to its beats for one pose set. The Ridley room door segment reads
    /// RightFacing directly, so both sides get the same right-facing frames there, with each pose
    /// given 2 updates. Closed adds no frame beats of its own. The closed pose is instead shown for
    /// 2 updates at the start of ClosedWait, whose reopening plays Closing in reverse, from
    /// QuarterOpen back to Open, before the door turns intangible and invisible.
    /// </summary>
    private static Dictionary<CeresDoorSegment, AnimationBeat<EnemyFrameId, CeresDoorCue>[]> SegmentBeats(
        CeresDoorPoses door) => new()
        {
            [CeresDoorSegment.RidleyRoomDoor] =
            [
                Cue(new CeresDoorCue(CeresDoorCueKind.MakeIntangible)),
                Cue(new CeresDoorCue(CeresDoorCueKind.MakeInvisible)),
                Wait(2),
                Cue(new CeresDoorCue(CeresDoorCueKind.MakeTangible)),
                Cue(new CeresDoorCue(CeresDoorCueKind.MakeVisible)),
                .. Steady(2, [
                    RightFacing.Open,
                    RightFacing.ThreeQuartersOpen,
                    RightFacing.HalfOpen,
                    RightFacing.QuarterOpen,
                ]),
                Cue(new CeresDoorCue(CeresDoorCueKind.ShowOverlay)),
                Show(RightFacing.Closed, 1),
                Cue(new CeresDoorCue(CeresDoorCueKind.MakeInvisible)),
            ],
            [CeresDoorSegment.RidleyRoomDoorWait] =
            [
                Wait(2),
                Cue(new CeresDoorCue(CeresDoorCueKind.RidleyRoomDoorWaits)),
                Cue(new CeresDoorCue(CeresDoorCueKind.MakeVisibleAndShowActor)),
            ],
            [CeresDoorSegment.Door] =
            [
                Cue(new CeresDoorCue(CeresDoorCueKind.MakeIntangible)),
                Cue(new CeresDoorCue(CeresDoorCueKind.MakeInvisible)),
                Wait(2),
                Cue(new CeresDoorCue(CeresDoorCueKind.DoorAppears)),
            ],
            [CeresDoorSegment.Open] =
            [
                Wait(2),
                Cue(new CeresDoorCue(CeresDoorCueKind.DoorStandsOpen)),
            ],
            [CeresDoorSegment.Close] =
            [
                Cue(new CeresDoorCue(CeresDoorCueKind.MakeTangible)),
                Cue(new CeresDoorCue(CeresDoorCueKind.MakeVisible)),
                .. Closing(door),
            ],
            [CeresDoorSegment.Closed] =
            [
                Cue(new CeresDoorCue(CeresDoorCueKind.MakeTangible)),
                Cue(new CeresDoorCue(CeresDoorCueKind.MakeVisible)),
            ],
            [CeresDoorSegment.ClosedWait] =
            [
                Show(door.Closed, 2),
                Cue(new CeresDoorCue(CeresDoorCueKind.DoorStandsClosed)),
                Cue(new CeresDoorCue(CeresDoorCueKind.PlayOpeningSound)),
                .. Backwards(Closing(door)),
                Cue(new CeresDoorCue(CeresDoorCueKind.MakeIntangible)),
                Cue(new CeresDoorCue(CeresDoorCueKind.MakeInvisible)),
            ],
            [CeresDoorSegment.ElevatorDoor] =
            [
                Cue(new CeresDoorCue(CeresDoorCueKind.MakeIntangible)),
                Hold(EnemyFrameId.CeresElevatorDoorBlocked),
            ],
            [CeresDoorSegment.ElevatorRoomWall] =
            [
                Cue(new CeresDoorCue(CeresDoorCueKind.ElevatorRoomWallAppears)),
                Cue(new CeresDoorCue(CeresDoorCueKind.MakeTangible)),
                Cue(new CeresDoorCue(CeresDoorCueKind.MakeInvisible)),
            ],
            [CeresDoorSegment.GetawayChamberLeftWall] =
            [
                Cue(new CeresDoorCue(CeresDoorCueKind.MakeIntangible)),
                Hold(EnemyFrameId.CeresGetawayChamberLeftWall),
            ],
            [CeresDoorSegment.GetawayChamberRightWall] =
            [
                Cue(new CeresDoorCue(CeresDoorCueKind.MakeIntangible)),
                Hold(EnemyFrameId.CeresGetawayChamberRightWall),
            ],
        };

    /// <summary>
    /// Produces the four poses from Open to QuarterOpen, each given SlideUpdates. The Closed pose
    /// is left out because the Closed and ClosedWait segments handle it.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, CeresDoorCue>[] Closing(
        CeresDoorPoses door) => Steady(
            SlideUpdates,
            [
                door.Open,
                door.ThreeQuartersOpen,
                door.HalfOpen,
                door.QuarterOpen,
            ]);

    /// <summary>
    /// Builds the start animation for every segment except Open. Door segments replay the remainder
    /// of the close cycle and then lead into Open: starting at Close, for example, plays Close,
    /// Closed and ClosedWait, with Open as the part that follows. Elevator and wall segments play
    /// their one segment and end with AnimationEnd.Holds.
    /// </summary>
    private static Dictionary<
            CeresDoorSegment,
            Animation<CeresDoorSegment>> Starts(
        AnimationSegments<CeresDoorSegment, EnemyFrameId, CeresDoorCue> segments)
    {
        return new()
        {
            [CeresDoorSegment.RidleyRoomDoor] = Opened(
                CeresDoorSegment.RidleyRoomDoor,
                CeresDoorSegment.RidleyRoomDoorWait,
                CeresDoorSegment.Closed,
                CeresDoorSegment.ClosedWait),
            [CeresDoorSegment.RidleyRoomDoorWait] = Opened(
                CeresDoorSegment.RidleyRoomDoorWait,
                CeresDoorSegment.Closed,
                CeresDoorSegment.ClosedWait),
            [CeresDoorSegment.Door] = Opened(CeresDoorSegment.Door),
            [CeresDoorSegment.Close] = Opened(
                CeresDoorSegment.Close,
                CeresDoorSegment.Closed,
                CeresDoorSegment.ClosedWait),
            [CeresDoorSegment.Closed] = Opened(
                CeresDoorSegment.Closed,
                CeresDoorSegment.ClosedWait),
            [CeresDoorSegment.ClosedWait] = Opened(CeresDoorSegment.ClosedWait),
            [CeresDoorSegment.ElevatorDoor] = new(
                [segments.Whole(CeresDoorSegment.ElevatorDoor)],
                AnimationEnd.Holds),
            [CeresDoorSegment.ElevatorRoomWall] = new(
                [segments.Whole(CeresDoorSegment.ElevatorRoomWall)],
                AnimationEnd.Holds),
            [CeresDoorSegment.GetawayChamberLeftWall] = new(
                [segments.Whole(CeresDoorSegment.GetawayChamberLeftWall)],
                AnimationEnd.Holds),
            [CeresDoorSegment.GetawayChamberRightWall] = new(
                [segments.Whole(CeresDoorSegment.GetawayChamberRightWall)],
                AnimationEnd.Holds),
        };

        // Turns segment ids into whole-segment parts in the given order, and passes Open as the
        // part LeadingInto places after them.
        Animation<CeresDoorSegment> Opened(
            params CeresDoorSegment[] lead) =>
            Animation<CeresDoorSegment>.LeadingInto(
                [.. lead.Select(segments.Whole)],
                [segments.Whole(CeresDoorSegment.Open)]);
    }

    /// <summary>
    /// These four helpers wrap the beat kinds: a timed frame, a frameless pause, a held frame and a
    /// cue event.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, CeresDoorCue> Show(
        EnemyFrameId frame,
        int duration) => new AnimationBeat<EnemyFrameId, CeresDoorCue>.Frame(
            frame,
            duration);

    private static AnimationBeat<EnemyFrameId, CeresDoorCue> Wait(
        int duration) => new AnimationBeat<EnemyFrameId, CeresDoorCue>.Pause(
            duration);

    private static AnimationBeat<EnemyFrameId, CeresDoorCue> Hold(
        EnemyFrameId frame) => new AnimationBeat<EnemyFrameId, CeresDoorCue>.HeldFrame(
            frame);

    private static AnimationBeat<EnemyFrameId, CeresDoorCue> Cue(
        CeresDoorCue cue) => new AnimationBeat<EnemyFrameId, CeresDoorCue>.Event(cue);

    /// <summary>
    /// Must stay after RightFacing and LeftFacing and before StartingAtBySide and Frames. Static
    /// initializers in this file run in textual order, so moving it would hand them null.
    /// </summary>
    private static Dictionary<
        HorizontalDirection,
        AnimationSegments<CeresDoorSegment, EnemyFrameId, CeresDoorCue>> SegmentsBySide { get; } = new()
        {
            [HorizontalDirection.Right] = new(SegmentBeats(RightFacing)),
            [HorizontalDirection.Left] = new(SegmentBeats(LeftFacing)),
        };

    /// <summary>
    /// Built from SegmentsBySide, so each side's start animations point at that side's segment
    /// beats.
    /// </summary>
    internal static Dictionary<HorizontalDirection, Dictionary<CeresDoorSegment, Animation<CeresDoorSegment>>> StartingAtBySide { get; } = new()
        {
            [HorizontalDirection.Right] = Starts(SegmentsBySide[HorizontalDirection.Right]),
            [HorizontalDirection.Left] = Starts(SegmentsBySide[HorizontalDirection.Left]),
        };

    /// <summary>
    /// Union of the frame ids used by both sides, with duplicates removed by the hash set.
    /// </summary>
    internal static IReadOnlySet<EnemyFrameId> Frames { get; } = SegmentsBySide.Values
        .SelectMany(segments => segments.Frames)
        .ToHashSet();
}
