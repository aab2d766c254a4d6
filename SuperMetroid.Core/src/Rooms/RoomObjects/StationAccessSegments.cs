/*
 * Sets out the timing of a station use as one animation segment. The segment retracts, holds
 * extended, raises an activation cue, pauses, raises a disengage cue, pauses, then retracts again.
 * The Use animation plays that whole segment once. StationAccessUse pairs a room block position
 * with the access it triggers.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;
namespace SuperMetroid.Core.Rooms.RoomObjects;

[StateGraphCatalog]
internal static partial class StationAccessTimingDefinitions {
    /// <summary>
    /// Shared by the two retracted frames and both pauses, so changing it changes all four.
    /// </summary>
    internal const int MovementUpdates = 6;
    /// <summary>
    /// Activates fires only after this hold ends. With the other beats, the frame and pause counts
    /// add up to 6+96+6+6+6 = 120 updates.
    /// </summary>
    internal const int ExtendedHoldUpdates = 96;

    /// <summary>
    /// Beats run in list order. Event beats carry no update count, so the cues fall between the
    /// timed frames and pauses.
    /// </summary>
    internal static AnimationSegments<
        StationAccessSegment,
        StationAccessPose,
        StationAccessCue
    > Segments { get; } = new(
        new Dictionary<StationAccessSegment, AnimationBeat<StationAccessPose, StationAccessCue>[]> {
            [StationAccessSegment.Use] = [
                new AnimationBeat<StationAccessPose, StationAccessCue>.Frame(
                    StationAccessPose.Retracted,
                    MovementUpdates
                ),
                new AnimationBeat<StationAccessPose, StationAccessCue>.Frame(
                    StationAccessPose.Extended,
                    ExtendedHoldUpdates
                ),
                new AnimationBeat<StationAccessPose, StationAccessCue>.Event(
                    StationAccessCue.Activates
                ),
                new AnimationBeat<StationAccessPose, StationAccessCue>.Pause(MovementUpdates),
                new AnimationBeat<StationAccessPose, StationAccessCue>.Event(
                    StationAccessCue.Disengages
                ),
                new AnimationBeat<StationAccessPose, StationAccessCue>.Pause(MovementUpdates),
                new AnimationBeat<StationAccessPose, StationAccessCue>.Frame(
                    StationAccessPose.Retracted,
                    MovementUpdates
                ),
            ],
        }
    );
    /// <summary>
    /// Uses the single Use segment whole and ends with AnimationEnd.Stops instead of cycling back
    /// to the first beat.
    /// </summary>
    internal static Animation<StationAccessSegment> Use { get; } = new(
        [Segments.Whole(StationAccessSegment.Use)],
        AnimationEnd.Stops
    );
}

[StateGraph]
internal readonly partial record struct StationAccessUse(
    [property: StateGraph("Block",
        ArgumentName = nameof(StationAccessUse.Block)
    )] Position16<RoomBlocks> Block,
    [property: StateGraph("Access",
        ArgumentName = nameof(StationAccessUse.Access)
    )] StationAccess Access
) : IStateGraphNode;
