/*
 * Builds the wall space pirate's animation data as two static tables. Segments maps each segment
 * to a list of beats: timed frames, cue events, pauses and one held frame. StartingAt maps each
 * segment an animation can begin on to a sequence of those segments. The segment lists come from
 * the FireAndJump and Climbing templates and the Show, Hold, Cue and Wait beat builders. Static
 * initializers run in textual order, so Segments is filled before StartingAt reads it through
 * Whole and Repeated. Callers fetch an animation with StartingWith.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.SpacePirates;

[StateGraph]
internal static partial class WallSpacePirateAnimations
{
    /// <summary>
    /// Left and right entries mirror each other. FireAndJumpLeft uses the on-right-wall frames
    /// because a pirate on the right wall leaps left, and it holds the spread claws for 15 updates
    /// against 1 for the right side. Climb pixels are -3 for the segments named Up and 3 for those
    /// named Down.
    /// </summary>
    internal static AnimationSegments<WallSpacePirateSegment, EnemyFrameId, WallSpacePirateCue> Segments { get; } = new(new Dictionary<WallSpacePirateSegment, AnimationBeat<EnemyFrameId, WallSpacePirateCue>[]>
    {
        [WallSpacePirateSegment.FireAndJumpLeft] = FireAndJump(EnemyFrameId.WallPirateOnRightWallClawsTogether, EnemyFrameId.WallPirateOnRightWallClawsSpread, 15, HorizontalDirection.Left, EnemyFrameId.WallPirateReachingForLeftWall, EnemyFrameId.WallPirateCurledLeapingLeft),
        [WallSpacePirateSegment.LandedOnLeftWall] =
        [
            Cue(new WallSpacePirateCue.BeginOnWall(WallSpacePirateAction.Climbing, HorizontalDirection.Left)),
            Show(EnemyFrameId.WallPirateReachingForLeftWall, 10)
        ],
        [WallSpacePirateSegment.MovingUpLeftWall] =
        [
            Cue(new WallSpacePirateCue.BeginOnWall(WallSpacePirateAction.Climbing, HorizontalDirection.Left))
        ],
        [WallSpacePirateSegment.ClimbingUpLeftWall] = Climbing(WallSpacePirateClimbPoses.LeftWall, -3),
        [WallSpacePirateSegment.ChooseLeftWallClimb] =
        [
            Cue(new WallSpacePirateCue.ChooseClimb(HorizontalDirection.Left))
        ],
        [WallSpacePirateSegment.MovingDownLeftWall] =
        [
            Cue(new WallSpacePirateCue.BeginOnWall(WallSpacePirateAction.Climbing, HorizontalDirection.Left))
        ],
        [WallSpacePirateSegment.ClimbingDownLeftWall] = Climbing(WallSpacePirateClimbPoses.LeftWall, 3),
        [WallSpacePirateSegment.FireAndJumpRight] = FireAndJump(EnemyFrameId.WallPirateOnLeftWallClawsTogether, EnemyFrameId.WallPirateOnLeftWallClawsSpread, 1, HorizontalDirection.Right, EnemyFrameId.WallPirateReachingForRightWall, EnemyFrameId.WallPirateCurledLeapingRight),
        [WallSpacePirateSegment.LandedOnRightWall] =
        [
            Cue(new WallSpacePirateCue.BeginOnWall(WallSpacePirateAction.Climbing, HorizontalDirection.Right)),
            Show(EnemyFrameId.WallPirateReachingForRightWall, 10)
        ],
        [WallSpacePirateSegment.MovingDownRightWall] =
        [
            Cue(new WallSpacePirateCue.BeginOnWall(WallSpacePirateAction.Climbing, HorizontalDirection.Right))
        ],
        [WallSpacePirateSegment.ClimbingDownRightWall] = Climbing(WallSpacePirateClimbPoses.RightWall, 3),
        [WallSpacePirateSegment.ChooseRightWallClimb] =
        [
            Cue(new WallSpacePirateCue.ChooseClimb(HorizontalDirection.Right))
        ],
        [WallSpacePirateSegment.MovingUpRightWall] =
        [
            Cue(new WallSpacePirateCue.BeginOnWall(WallSpacePirateAction.Climbing, HorizontalDirection.Right))
        ],
        [WallSpacePirateSegment.ClimbingUpRightWall] = Climbing(WallSpacePirateClimbPoses.RightWall, -3)
    });

    /// <summary>
    /// Only eight segments are keys here; the Climbing and Choose segments appear only as later
    /// phases. Every animation ends with AnimationEnd.Holds. A left-wall landing continues into the
    /// upward climb, while a right-wall landing continues into the downward climb.
    /// </summary>
    internal static Dictionary<WallSpacePirateSegment, Animation<WallSpacePirateSegment>> StartingAt { get; } = new()
    {
        [WallSpacePirateSegment.FireAndJumpLeft] = new Animation<WallSpacePirateSegment>(
            [Segments.Whole(WallSpacePirateSegment.FireAndJumpLeft)], AnimationEnd.Holds),
        [WallSpacePirateSegment.LandedOnLeftWall] = new Animation<WallSpacePirateSegment>(
            [Segments.Whole(WallSpacePirateSegment.LandedOnLeftWall), .. Climb(WallSpacePirateSegment.MovingUpLeftWall, WallSpacePirateSegment.ClimbingUpLeftWall, WallSpacePirateSegment.ChooseLeftWallClimb)], AnimationEnd.Holds),
        [WallSpacePirateSegment.MovingUpLeftWall] = new Animation<WallSpacePirateSegment>(
            Climb(WallSpacePirateSegment.MovingUpLeftWall, WallSpacePirateSegment.ClimbingUpLeftWall, WallSpacePirateSegment.ChooseLeftWallClimb), AnimationEnd.Holds),
        [WallSpacePirateSegment.MovingDownLeftWall] = new Animation<WallSpacePirateSegment>(
            Climb(WallSpacePirateSegment.MovingDownLeftWall, WallSpacePirateSegment.ClimbingDownLeftWall, WallSpacePirateSegment.ChooseLeftWallClimb), AnimationEnd.Holds),
        [WallSpacePirateSegment.FireAndJumpRight] = new Animation<WallSpacePirateSegment>(
            [Segments.Whole(WallSpacePirateSegment.FireAndJumpRight)], AnimationEnd.Holds),
        [WallSpacePirateSegment.LandedOnRightWall] = new Animation<WallSpacePirateSegment>(
            [Segments.Whole(WallSpacePirateSegment.LandedOnRightWall), .. Climb(WallSpacePirateSegment.MovingDownRightWall, WallSpacePirateSegment.ClimbingDownRightWall, WallSpacePirateSegment.ChooseRightWallClimb)], AnimationEnd.Holds),
        [WallSpacePirateSegment.MovingDownRightWall] = new Animation<WallSpacePirateSegment>(
            Climb(WallSpacePirateSegment.MovingDownRightWall, WallSpacePirateSegment.ClimbingDownRightWall, WallSpacePirateSegment.ChooseRightWallClimb), AnimationEnd.Holds),
        [WallSpacePirateSegment.MovingUpRightWall] = new Animation<WallSpacePirateSegment>(
            Climb(WallSpacePirateSegment.MovingUpRightWall, WallSpacePirateSegment.ClimbingUpRightWall, WallSpacePirateSegment.ChooseRightWallClimb), AnimationEnd.Holds)
    };

    /// <summary>
    /// The Dictionary indexer throws KeyNotFoundException for any segment that is not a StartingAt
    /// key, such as ClimbingUpLeftWall or ChooseRightWallClimb.
    /// </summary>
    internal static Animation<WallSpacePirateSegment> StartingWith(WallSpacePirateSegment segment) => StartingAt[segment];

    /// <summary>
    /// Number of passes through the Climbing segment that Climb asks for in one climbing animation.
    /// </summary>
    private const int ClimbRepeats = 4;
    private const int ClimbStepPixels = 3;

    /// <summary>
    /// Gives three phases: the entry segment whole, then the climb segment repeated ClimbRepeats
    /// times, then the choice segment whole. The choice segment's only beat is a ChooseClimb cue
    /// for that wall, so each climbing animation closes on that cue.
    /// </summary>
    private static AnimationPhase<WallSpacePirateSegment>[] Climb(
        WallSpacePirateSegment entry,
        WallSpacePirateSegment climb,
        WallSpacePirateSegment choice)
        => [Segments.Whole(entry), Segments.Repeated(climb, ClimbRepeats), Segments.Whole(choice)];

    /// <summary>
    /// One pass shows eight frames, going through the leg poses and back: 10+8+5+8+10+8+5+8 = 62
    /// updates. A Climb cue sits between each pair of frames, giving seven cues per pass. With
    /// climbPixels 3, for example, that is 21 pixels per pass. The pass ends on KeesBending rather
    /// than LegsHanging, so a repeat starts again at LegsHanging right after it.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, WallSpacePirateCue>[] Climbing(WallSpacePirateClimbPoses poses, int climbPixels)
        =>
        [
            Show(poses.LegsHanging, 10),
            Cue(new WallSpacePirateCue.Climb(poses.Wall, climbPixels)),
            Show(poses.KneesBending, 8),
            Cue(new WallSpacePirateCue.Climb(poses.Wall, climbPixels)),
            Show(poses.KneesTucked, 5),
            Cue(new WallSpacePirateCue.Climb(poses.Wall, climbPixels)),
            Show(poses.LegsPushing, 8),
            Cue(new WallSpacePirateCue.Climb(poses.Wall, climbPixels)),
            Show(poses.LegsStretched, 10),
            Cue(new WallSpacePirateCue.Climb(poses.Wall, climbPixels)),
            Show(poses.LegsPushing, 8),
            Cue(new WallSpacePirateCue.Climb(poses.Wall, climbPixels)),
            Show(poses.KneesTucked, 5),
            Cue(new WallSpacePirateCue.Climb(poses.Wall, climbPixels)),
            Show(poses.KneesBending, 8)
        ];

    /// <summary>
    /// The cues come in a set order. Begin marks the attack, two claw frames play for 9 and
    /// spreadUpdates updates, and then FireLaser fires toward facing. After a 32-update pause,
    /// PrepareJump, BeginOnWall with WallJumping, and Signal fire together with no frame time
    /// between them. The reaching frame shows for 10 updates, and the sequence ends on a held
    /// curled leaping frame with no duration.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, WallSpacePirateCue>[] FireAndJump(
        EnemyFrameId clawsTogether,
        EnemyFrameId clawsSpread,
        int spreadUpdates,
        HorizontalDirection facing,
        EnemyFrameId reaching,
        EnemyFrameId curledLeaping)
        =>
        [
            Cue(new WallSpacePirateCue.Begin(WallSpacePirateAction.Attacking)),
            Show(clawsTogether, 9),
            Show(clawsSpread, spreadUpdates),
            Cue(new WallSpacePirateCue.FireLaser(facing)),
            Wait(32),
            Cue(new WallSpacePirateCue.PrepareJump(facing)),
            Cue(new WallSpacePirateCue.BeginOnWall(WallSpacePirateAction.WallJumping, facing)),
            Cue(new WallSpacePirateCue.Signal()),
            Show(reaching, 10),
            Hold(curledLeaping)
        ];

    /// <summary>
    /// A frame shown for duration updates.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, WallSpacePirateCue> Show(EnemyFrameId frame, int duration)
        => new AnimationBeat<EnemyFrameId, WallSpacePirateCue>.Frame(frame, duration);

    /// <summary>
    /// A frame with no duration, used as the final beat of FireAndJump.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, WallSpacePirateCue> Hold(EnemyFrameId frame)
        => new AnimationBeat<EnemyFrameId, WallSpacePirateCue>.HeldFrame(frame);

    /// <summary>
    /// Wraps a cue as a beat that takes no frame time of its own.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, WallSpacePirateCue> Cue(WallSpacePirateCue cue)
        => new AnimationBeat<EnemyFrameId, WallSpacePirateCue>.Event(cue);

    /// <summary>
    /// A pause of the given number of updates that shows no new frame.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, WallSpacePirateCue> Wait(int updates)
        => new AnimationBeat<EnemyFrameId, WallSpacePirateCue>.Pause(updates);
}
