/*
 * Static lookup tables describing, for each crawling direction of a Yard, which crawl and hiding
 * segments to play, which block side it relates to, which way it faces once airborne, and which
 * directions it reverses or continues into. A second table turns an airborne facing into the
 * segments used while in the air and when hidden on landing. Both tables are read-only and built
 * once at type initialization, so callers only index them.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Enemies.Crawlers;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Yard;

internal static partial class YardDirectionDefinitions
{
    /// <summary>
    /// Each entry's arguments follow the record's parameter order: crawl segment, block side, hide
    /// segment, airborne facing, opposite direction, then crawl direction. For example,
    /// OnLeftWallMovingUp plays CrawlingOnLeftWallMovingUp, names OnCeiling as its block side,
    /// faces Left when airborne, reverses to OnLeftWallMovingDown and crawls on to
    /// OnCeilingMovingLeft. The opposite entries are mutual for each of the eight listed
    /// directions, so reversing twice returns to the starting direction.
    /// </summary>
    internal static readonly IdentityTable<YardDirection, YardDirectionDefinition> Directions = new(
        new Dictionary<YardDirection, YardDirectionDefinition>
        {
            [YardDirection.OnLeftWallMovingUp] = new(
                YardSegment.CrawlingOnLeftWallMovingUp,
                CrawlerSurfaceOrientation.OnCeiling,
                YardSegment.HidingOnLeftWallMovingUp,
                HorizontalDirection.Left,
                YardDirection.OnLeftWallMovingDown,
                YardDirection.OnCeilingMovingLeft),
            [YardDirection.OnLeftWallMovingDown] = new(
                YardSegment.CrawlingOnLeftWallMovingDown,
                CrawlerSurfaceOrientation.OnFloor,
                YardSegment.HidingOnLeftWallMovingDown,
                HorizontalDirection.Right,
                YardDirection.OnLeftWallMovingUp,
                YardDirection.OnLeftWallMovingDown),
            [YardDirection.OnRightWallMovingUp] = new(
                YardSegment.CrawlingOnRightWallMovingUp,
                CrawlerSurfaceOrientation.OnCeiling,
                YardSegment.HidingOnRightWallMovingUp,
                HorizontalDirection.Right,
                YardDirection.OnRightWallMovingDown,
                YardDirection.OnRightWallMovingUp),
            [YardDirection.OnRightWallMovingDown] = new(
                YardSegment.CrawlingOnRightWallMovingDown,
                CrawlerSurfaceOrientation.OnFloor,
                YardSegment.HidingOnRightWallMovingDown,
                HorizontalDirection.Left,
                YardDirection.OnRightWallMovingUp,
                YardDirection.OnRightWallMovingDown),
            [YardDirection.OnCeilingMovingLeft] = new(
                YardSegment.CrawlingOnCeilingMovingLeft,
                CrawlerSurfaceOrientation.OnLeftWall,
                YardSegment.HidingOnCeilingMovingLeft,
                HorizontalDirection.Right,
                YardDirection.OnCeilingMovingRight,
                YardDirection.OnLeftWallMovingUp),
            [YardDirection.OnCeilingMovingRight] = new(
                YardSegment.CrawlingOnCeilingMovingRight,
                CrawlerSurfaceOrientation.OnRightWall,
                YardSegment.HidingOnCeilingMovingRight,
                HorizontalDirection.Left,
                YardDirection.OnCeilingMovingLeft,
                YardDirection.OnCeilingMovingRight),
            [YardDirection.OnFloorMovingLeft] = new(
                YardSegment.CrawlingOnFloorMovingLeft,
                CrawlerSurfaceOrientation.OnLeftWall,
                YardSegment.HidingOnFloorMovingLeft,
                HorizontalDirection.Left,
                YardDirection.OnFloorMovingRight,
                YardDirection.OnFloorMovingLeft),
            [YardDirection.OnFloorMovingRight] = new(
                YardSegment.CrawlingOnFloorMovingRight,
                CrawlerSurfaceOrientation.OnRightWall,
                YardSegment.HidingOnFloorMovingRight,
                HorizontalDirection.Right,
                YardDirection.OnFloorMovingLeft,
                YardDirection.OnFloorMovingRight),
        });

    /// <summary>
    /// A direction's airborne facing can index this table. For example, OnFloorMovingRight faces
    /// Right, which selects AirborneFacingRight in the air and HiddenOnFloorMovingRight for hiding.
    /// </summary>
    internal static readonly IdentityTable<HorizontalDirection, YardAirborneAnimationDefinition> AirborneFacings = new(
        new Dictionary<HorizontalDirection, YardAirborneAnimationDefinition>
        {
            [HorizontalDirection.Left] = new(YardSegment.AirborneFacingLeft, YardSegment.HiddenOnFloorMovingLeft),
            [HorizontalDirection.Right] = new(YardSegment.AirborneFacingRight, YardSegment.HiddenOnFloorMovingRight),
        });

    /// <summary>
    /// Returns OnLeftWallMovingUp, a fixed direction that exists before any direction cue has been
    /// applied.
    /// </summary>
    internal static YardDirection BeforeFirstDirectionCue => YardDirection.OnLeftWallMovingUp;
}
