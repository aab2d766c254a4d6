/*
 * Holds the platform enemies' animation data. Segments maps each PlatformSegment to beats, each
 * either a frame shown for a duration or an event carrying a PlatformCue with a horizontal
 * direction. StartingAt builds an Animation for each heading or moving segment: that segment's
 * single cue comes first, then the matching frame segment. StartingWith looks one of these up by
 * its starting segment. Show and Cue just build the beats that fill the table.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Platforms;

internal static partial class PlatformAnimations
{
    /// <summary>
    /// Count passed to Segments.Repeated for each tripper hover segment; one pass of a hover
    /// segment totals 7 + 8 = 15 duration units.
    /// </summary>
    private const int HoverFlickers = 2;

    /// <summary>
    /// Each cue segment holds exactly one Cue and no frames, and every other segment holds only
    /// frames. The lights segment totals 4 × 10 = 40 duration units, and each thrusting segment 7 +
    /// 8 + 7 + 8 = 30, showing its medium jet frame twice per pass. Left and right variants match
    /// beat for beat and differ only in frame ids and cue direction.
    /// </summary>
    internal static AnimationSegments<PlatformSegment, EnemyFrameId, PlatformCue> Segments { get; } =
        new AnimationSegments<PlatformSegment, EnemyFrameId, PlatformCue>(
        new System.Collections.Generic.Dictionary<PlatformSegment, AnimationBeat<EnemyFrameId, PlatformCue>[]>
        {
            [PlatformSegment.SuspensorPlatformHeadingLeft] =
            [
                Cue(new PlatformCue(HorizontalDirection.Left)),
            ],
            [PlatformSegment.SuspensorPlatformLights] =
            [
                Show(EnemyFrameId.PlatformLightDark, 10),
                Show(EnemyFrameId.PlatformLightDim, 10),
                Show(EnemyFrameId.PlatformLightLit, 10),
                Show(EnemyFrameId.PlatformLightBright, 10),
            ],
            [PlatformSegment.SuspensorPlatformHeadingRight] =
            [
                Cue(new PlatformCue(HorizontalDirection.Right)),
            ],
            [PlatformSegment.TripperMovingLeft] =
            [
                Cue(new PlatformCue(HorizontalDirection.Left)),
            ],
            [PlatformSegment.TripperHoveringLeft] =
            [
                Show(EnemyFrameId.TripperHoveringFacingLeftJetShort, 7),
                Show(EnemyFrameId.TripperHoveringFacingLeftJetLong, 8),
            ],
            [PlatformSegment.TripperMovingRight] =
            [
                Cue(new PlatformCue(HorizontalDirection.Right)),
            ],
            [PlatformSegment.TripperHoveringRight] =
            [
                Show(EnemyFrameId.TripperHoveringFacingRightJetShort, 7),
                Show(EnemyFrameId.TripperHoveringFacingRightJetLong, 8),
            ],
            [PlatformSegment.TripperStillMovingLeft] =
            [
                Cue(new PlatformCue(HorizontalDirection.Left)),
            ],
            [PlatformSegment.TripperThrustingLeft] =
            [
                Show(EnemyFrameId.TripperThrustingLeftJetMedium, 7),
                Show(EnemyFrameId.TripperThrustingLeftJetShort, 8),
                Show(EnemyFrameId.TripperThrustingLeftJetMedium, 7),
                Show(EnemyFrameId.TripperThrustingLeftJetLong, 8),
            ],
            [PlatformSegment.TripperStillMovingRight] =
            [
                Cue(new PlatformCue(HorizontalDirection.Right)),
            ],
            [PlatformSegment.TripperThrustingRight] =
            [
                Show(EnemyFrameId.TripperThrustingRightJetMedium, 7),
                Show(EnemyFrameId.TripperThrustingRightJetShort, 8),
                Show(EnemyFrameId.TripperThrustingRightJetMedium, 7),
                Show(EnemyFrameId.TripperThrustingRightJetLong, 8),
            ],
        });

    /// <summary>
    /// Only the six cue segments are keys; the lights, hovering and thrusting segments appear only
    /// as second parts. Both suspensor headings lead into the same lights segment, while each
    /// tripper direction leads into its own frames. Segments must stay declared above this
    /// property, since static initializers run in text order and Segments would still be null here
    /// otherwise.
    /// </summary>
    internal static System.Collections.Generic.Dictionary<PlatformSegment, Animation<PlatformSegment>> StartingAt { get; }
        = new()
    {
        [PlatformSegment.SuspensorPlatformHeadingLeft] = Animation<PlatformSegment>.LeadingInto(
            [Segments.Whole(PlatformSegment.SuspensorPlatformHeadingLeft)],
            [Segments.Whole(PlatformSegment.SuspensorPlatformLights)]),

        [PlatformSegment.SuspensorPlatformHeadingRight] = Animation<PlatformSegment>.LeadingInto(
            [Segments.Whole(PlatformSegment.SuspensorPlatformHeadingRight)],
            [Segments.Whole(PlatformSegment.SuspensorPlatformLights)]),

        [PlatformSegment.TripperMovingLeft] = Animation<PlatformSegment>.LeadingInto(
            [Segments.Whole(PlatformSegment.TripperMovingLeft)],
            [Segments.Repeated(
                PlatformSegment.TripperHoveringLeft,
                HoverFlickers)]),

        [PlatformSegment.TripperMovingRight] = Animation<PlatformSegment>.LeadingInto(
            [Segments.Whole(PlatformSegment.TripperMovingRight)],
            [Segments.Repeated(PlatformSegment.TripperHoveringRight, HoverFlickers)]),

        [PlatformSegment.TripperStillMovingLeft] = Animation<PlatformSegment>.LeadingInto(
            [Segments.Whole(PlatformSegment.TripperStillMovingLeft)],
            [Segments.Whole(PlatformSegment.TripperThrustingLeft)]),

        [PlatformSegment.TripperStillMovingRight] = Animation<PlatformSegment>.LeadingInto(
            [Segments.Whole(PlatformSegment.TripperStillMovingRight)],
            [Segments.Whole(PlatformSegment.TripperThrustingRight)]),
    };

    /// <summary>
    /// Indexes StartingAt directly, so a segment that is not one of its six keys, such as
    /// SuspensorPlatformLights, throws KeyNotFoundException.
    /// </summary>
    internal static Animation<PlatformSegment> StartingWith(PlatformSegment segment)
        => StartingAt[segment];

    /// <summary>
    /// Wraps a frame id and its duration into a Frame beat for the Segments table.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, PlatformCue> Show(EnemyFrameId frame, int duration)
        => new AnimationBeat<EnemyFrameId, PlatformCue>.Frame(frame, duration);

    /// <summary>
    /// Wraps a cue into an Event beat built from the cue alone.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, PlatformCue> Cue(PlatformCue cue)
        => new AnimationBeat<EnemyFrameId, PlatformCue>.Event(cue);
}
