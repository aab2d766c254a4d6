/*
 * Runs wall-clinging space pirates in two ways. Each frame the main AI looks up a handler for the
 * current action. Climbing pirates start a fire-and-jump animation when Samus is level with them,
 * and wall-jumping pirates move along an elliptical arc until they land. Separately, animation
 * cues climb or reverse on terrain, pick a random climb direction, fire lasers, set up the jump
 * arc, switch the action or wall, and request sounds. All per-pirate data lives in
 * WallSpacePirateEnemyState. The jump step reads the arc center and angle that the jump cue
 * writes, so that cue must run before a WallJumping pirate is stepped.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.SpacePirates;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.SpacePirates;

internal sealed partial class WallSpacePirateBehavior :
    IEnemySpecies, IEnemySpawnFactory<WallSpacePirateSpawnSettings>, IEnemyEntityFactory
{
    /// <summary>
    /// Backing field for the handler table below, null until the property is first read.
    /// </summary>
    private static IdentityTable<WallSpacePirateAction,
        Action<WallSpacePirateSpawnSettings, RoomEnemyPlace, WallSpacePirateEnemyState, SuperMetroid.Core.Samus.SamusState>>?
        _runWallSpacePirateMainForWallSpacePirateAction;

    /// <summary>
    /// Maps each action to its main-AI handler and is built once on first access by the
    /// null-coalescing assignment. Attacking does nothing here, so an attacking pirate changes only
    /// through animation cues.
    /// </summary>
    private static IdentityTable<WallSpacePirateAction,
        Action<WallSpacePirateSpawnSettings, RoomEnemyPlace, WallSpacePirateEnemyState, SuperMetroid.Core.Samus.SamusState>>
        RunWallSpacePirateMainForWallSpacePirateAction =>
        _runWallSpacePirateMainForWallSpacePirateAction ??= new(
            new Dictionary<WallSpacePirateAction,
                Action<WallSpacePirateSpawnSettings, RoomEnemyPlace, WallSpacePirateEnemyState, SuperMetroid.Core.Samus.SamusState>>
            {
                [WallSpacePirateAction.Climbing] = (_, place, state, samus) =>
                {
                    // Attacks only when Samus is less than 32 pixels away vertically. For a pirate
                    // at Y 100, Samus at Y 131 triggers it but Y 132 does not. A pirate on the
                    // left wall fires and jumps right, and any other wall jumps left.
                    if (WallSpacePirateCanAttack(place, samus))
                        StartWallSpacePirateAnimation(place, state,
                            state.Wall == HorizontalDirection.Left ?
                                WallSpacePirateSegment.FireAndJumpRight
                                : WallSpacePirateSegment.FireAndJumpLeft);
                },
                [WallSpacePirateAction.Attacking] = static (_, _, _, _) => { },
                [WallSpacePirateAction.WallJumping] = static (settings, place, state, samus) =>
                { StepWallSpacePirateJump(settings, place, state, state.Wall); }
            });

    /// <summary>
    /// These four pirate definitions all share this behavior.
    /// </summary>
    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } =
        [EnemyDefinitionId.PirateGoldWall, EnemyDefinitionId.PirateGreyWall,
         EnemyDefinitionId.PirateMagentaWall, EnemyDefinitionId.PirateSilverWall];

    /// <summary>
    /// Supplies the room random generator used for climb-direction choices.
    /// </summary>
    private readonly EnemyRoomBinding _room;

    /// <summary>
    /// Performs the vertical terrain moves used while climbing.
    /// </summary>
    private readonly EnemyTerrain _terrain;

    /// <summary>
    /// Walking pirate behavior, reused to spawn lasers and request sounds.
    /// </summary>
    internal WalkingSpacePirateBehavior Walking { get; }

    internal WallSpacePirateBehavior(EnemyRoomBinding room, EnemyTerrain terrain, WalkingSpacePirateBehavior walkingSpacePirateBehavior)
    {
        Walking = walkingSpacePirateBehavior;
        _room = room;
        _terrain = terrain;
    }

    /// <summary>
    /// Wraps a new entity for this pirate in a running occupant.
    /// </summary>
    public EnemyOccupant Create(RoomEnemyOccupant occupant, WallSpacePirateSpawnSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common) =>
        EnemyOccupant.Running(new WallSpacePirateEntity(this, occupant, place, common, settings));

    /// <summary>
    /// Chooses slow or fast wall-jump motion from the spawn setting and starts the pirate Climbing
    /// with ClimbDirection Down. A right-wall pirate starts on MovingDownRightWall, while any other
    /// wall starts on MovingUpLeftWall.
    /// </summary>
    internal static WallSpacePirateEnemyState InitializeWallSpacePirate(WallSpacePirateSpawnSettings settings, RoomEnemyPlace place)
    {
        var jump = settings.JumpSpeed == WallSpacePirateJumpSpeed.Slow
            ? SpacePirateMotionDefinitions.SlowWallJump
            : SpacePirateMotionDefinitions.FastWallJump;

        var state = new WallSpacePirateEnemyState(WallSpacePirateAction.Climbing,
            settings.Wall, jump)
        {
            Playback = new AnimationPlayback<WallSpacePirateSegment>(
                WallSpacePirateAnimations.StartingWith(settings.Wall ==
                    HorizontalDirection.Right
                    ? WallSpacePirateSegment.MovingDownRightWall
                    : WallSpacePirateSegment.MovingUpLeftWall),
                AnimationPlace.StartOfAnimation),

            ClimbDirection = WallSpacePirateClimbDirection.Down,
        };
        // Aligns the spawn X to the wall grid before the state is handed back.
        SnapWallSpacePirateXToWallGrid(place);
        return state;
    }

    /// <summary>
    /// Frame entry point; Samus's state is the only part of the frame used.
    /// </summary>
    internal static void RunWallSpacePirateMainAi(WallSpacePirateSpawnSettings wallSpacePirateSpawnSettings,
        RoomEnemyPlace place, WallSpacePirateEnemyState wallSpacePirateEnemyState, IEnemyAiFrame frame) =>
        RunWallSpacePirateMain(wallSpacePirateSpawnSettings, place, wallSpacePirateEnemyState, frame.Samus);

    private static void RunWallSpacePirateMain(WallSpacePirateSpawnSettings wallSpacePirateSpawnSettings,
        RoomEnemyPlace place, WallSpacePirateEnemyState state, SuperMetroid.Core.Samus.SamusState samus)
    {
        RunWallSpacePirateMainForWallSpacePirateAction[state.Action]
            (wallSpacePirateSpawnSettings, place, state, samus);
    }

    /// <summary>
    /// Places the pirate for the current angle first, then turns the angle by TurnPerUpdate, signed
    /// toward the opposite of the given direction. Landing is detected only when the angle exactly
    /// equals that direction's target, so the per-update turn has to land exactly on it.
    /// </summary>
    private static void StepWallSpacePirateJump(WallSpacePirateSpawnSettings wallSpacePirateSpawnSettings, RoomEnemyPlace place,
        WallSpacePirateEnemyState state, HorizontalDirection direction)
    {
        PositionWallSpacePirateOnArc(wallSpacePirateSpawnSettings, place, state);
        state.WallJumpArcAngle += TowardDirection.Toward
            (state.Jump.TurnPerUpdate, HorizontalDirectionTurns.Reversed(direction));
        if (state.WallJumpArcAngle !=
            (direction == HorizontalDirection.Right ? state.Jump.RightTarget : state.Jump.LeftTarget))
            return;

        // On landing, starts the landing segment for the direction's wall and snaps X so the
        // pirate sits on the wall grid.
        StartWallSpacePirateAnimation(place, state,
            direction == HorizontalDirection.Right
                ? WallSpacePirateSegment.LandedOnRightWall
                : WallSpacePirateSegment.LandedOnLeftWall);
        SnapWallSpacePirateXToWallGrid(place);
    }

    /// <summary>
    /// Sets X to the center plus a negative-sine offset with radius span/2, and Y to the center
    /// minus a cosine offset with radius span/4. The arc is therefore twice as wide as it is tall:
    /// a span of 64 gives radii of 32 and 16. Integer division drops the remainder of an odd span.
    /// </summary>
    private static void PositionWallSpacePirateOnArc(WallSpacePirateSpawnSettings wallSpacePirateSpawnSettings, RoomEnemyPlace place,
        WallSpacePirateEnemyState state)
    {
        int span = wallSpacePirateSpawnSettings.JumpSpan;
        place.Position = place.Position.WithWholeX(state.WallJumpArcCenter.X +
                                                   EnemyMath.CircleNegativeSinePixels
                                                        (state.WallJumpArcAngle
                                                            .ToTrigonometryAngle(), span / 2));
        place.Position = place.Position.WithWholeY(state.WallJumpArcCenter.Y -
                                                   EnemyMath.CircleCosinePixels
                                                        (state.WallJumpArcAngle
                                                            .ToTrigonometryAngle(), span / 4));
    }

    private static bool WallSpacePirateCanAttack(RoomEnemyPlace place, SuperMetroid.Core.Samus.SamusState samus) =>
        Math.Abs(samus.Position.Y.Whole - place.Position.Y.Whole) < 32;

    /// <summary>
    /// If X's offset within its block is below WallSnapForwardFrom, X moves to the half-block
    /// start; otherwise it moves forward to the next block start.
    /// </summary>
    private static void SnapWallSpacePirateXToWallGrid(RoomEnemyPlace place)
    {
        int x = place.Position.X.Whole;
        place.Position = place.Position.WithWholeX(
            RoomGridConversions.OffsetWithinBlock(x) < SpacePirateMotionDefinitions.WallSnapForwardFrom
                ? RoomGridConversions.HalfBlockStart(x)
                : RoomGridConversions.NextBlockStart(x));
    }

    /// <summary>
    /// Replaces playback so the new segment starts at its first frame, and asks the animation clock
    /// to step on the next update.
    /// </summary>
    private static void StartWallSpacePirateAnimation(RoomEnemyPlace place,
        WallSpacePirateEnemyState state, WallSpacePirateSegment segment)
    {
        state.Playback = new AnimationPlayback<WallSpacePirateSegment>(
            WallSpacePirateAnimations.StartingWith(segment), AnimationPlace.StartOfAnimation);
        place.AnimationClock.StepOnNextUpdate();
    }

    /// <summary>
    /// Moves the pirate vertically by the cue's pixel count. When the terrain move returns false,
    /// nothing else changes and null keeps the current animation. When it returns true, the climb
    /// direction flips and the matching climb segment is returned.
    /// </summary>
    private WallSpacePirateSegment? MoveWallSpacePirateAndReverseOnCollision(RoomEnemyPlace place, WallSpacePirateEnemyState state,
        RoomLevelData level, int downwardPixels, HorizontalDirection wall)
    {
        if (!_terrain.MoveEnemyVertically(level, place,
            SignedSixteenSixteen.FromWholePixels(downwardPixels)))
            return null;

        state.ClimbDirection = state.ClimbDirection == WallSpacePirateClimbDirection.Down
            ? WallSpacePirateClimbDirection.Up
            : WallSpacePirateClimbDirection.Down;
        return ClimbAnimation(new WallSpacePirateClimb(wall, state.ClimbDirection));
    }

    /// <summary>
    /// The ClimbsUp decision, tested against one random draw, picks Up; otherwise the direction is
    /// Down. The matching climb segment is returned.
    /// </summary>
    private WallSpacePirateSegment RandomizeWallSpacePirateClimbDirection(WallSpacePirateEnemyState state, HorizontalDirection wall)
    {
        state.ClimbDirection = SpacePirateDecisions.ClimbsUp.IsTakenBy(_room.Random.Generate())
            ? WallSpacePirateClimbDirection.Up
            : WallSpacePirateClimbDirection.Down;
        return ClimbAnimation(new WallSpacePirateClimb(wall, state.ClimbDirection));
    }

    /// <summary>
    /// The last arm covers right-wall upward climbing and any combination not listed above.
    /// </summary>
    private static WallSpacePirateSegment ClimbAnimation(WallSpacePirateClimb climb) =>
        climb switch
        {
            { Wall: HorizontalDirection.Left, Direction: WallSpacePirateClimbDirection.Down } =>
                WallSpacePirateSegment.MovingDownLeftWall,
            { Wall: HorizontalDirection.Left, Direction: WallSpacePirateClimbDirection.Up } =>
                WallSpacePirateSegment.MovingUpLeftWall,
            { Wall: HorizontalDirection.Right, Direction: WallSpacePirateClimbDirection.Down } =>
                WallSpacePirateSegment.MovingDownRightWall,
            _ => WallSpacePirateSegment.MovingUpRightWall
        };

    /// <summary>
    /// Puts the arc center half the jump span from the current X on the side given by direction, at
    /// the current Y. Jumps toward the right start at a quarter turn, and jumps toward the left
    /// start at three quarters.
    /// </summary>
    private static void PrepareWallSpacePirateJump(WallSpacePirateSpawnSettings wallSpacePirateSpawnSettings,
        RoomEnemyPlace place, WallSpacePirateEnemyState state, HorizontalDirection direction)
    {
        int forward = TowardDirection.Toward(wallSpacePirateSpawnSettings.JumpSpan / 2, direction);
        state.WallJumpArcCenter = new Position16<RoomPixels>(place.Position.X.Whole + forward,
            place.Position.Y.Whole);
        state.WallJumpArcAngle = direction == HorizontalDirection.Right
            ? RotationAngle.QuarterTurn : RotationAngle.ThreeQuarterTurn;
    }

    private void FireWallSpacePirateLaser(RoomEnemyOccupant occupant,
        WallSpacePirateSpawnSettings wallSpacePirateSpawnSettings, HorizontalDirection direction)
    {
        // The laser sound is requested only when the laser spawn reports success.
        if (Walking.SpawnSpacePirateLaser(occupant, direction, SpacePirateMotionDefinitions.WallLaserMuzzleAbove,
            wallSpacePirateSpawnSettings.LaserSpeed))
            Walking.RequestSpacePirateSound(EnemySoundEffectDefinitions.WallPirateLaserSound);
    }

    /// <summary>
    /// Dispatches one cue to its case. The result is the segment to switch to, or null to keep the
    /// current animation.
    /// </summary>
    private WallSpacePirateSegment? ApplyWallSpacePirateCue(RoomEnemyOccupant occupant, WallSpacePirateSpawnSettings wallSpacePirateSpawnSettings,
        RoomEnemyPlace place, WallSpacePirateEnemyState state, WallSpacePirateCue cue, RoomLevelData level) =>
        cue.Match(ApplyWallSpacePirateCueCases,
            new ApplyWallSpacePirateCueContext(occupant, wallSpacePirateSpawnSettings, place, state,
                level, this));

    /// <summary>
    /// Cases in order: climb, choose direction, laser, prepare jump, set action, set action and
    /// wall, jump sound. Only the first two can return a segment.
    /// </summary>
    private static WallSpacePirateCueCases<ApplyWallSpacePirateCueContext, WallSpacePirateSegment?>
        ApplyWallSpacePirateCueCases { get; } =
            new((climb, context) => context.Owner.MoveWallSpacePirateAndReverseOnCollision(context.Place,
                   context.State, context.Level, climb.ClimbPixels, climb.Wall),
                (choose, context) => context.Owner.RandomizeWallSpacePirateClimbDirection(context.State, choose.Wall),
                (laser, context) =>
                {
                    context.Owner.FireWallSpacePirateLaser(context.Occupant, context.Settings, laser.Direction);
                    return null;
                },
                (jump, context) =>
                {
                    PrepareWallSpacePirateJump(context.Settings, context.Place, context.State, jump.Direction);
                    return null;
                },
                (begin, context) =>
                {
                    context.State.Action = begin.Action;
                    return null;
                },
                (begin, context) =>
                {
                    context.State.Action = begin.Action;
                    context.State.Wall = begin.Wall;
                    return null;
                },
                (_, context) =>
                {
                    context.Owner.Walking.RequestSpacePirateSound(EnemySoundEffectDefinitions.WallPirateJumpSound);
                    return null;
                });

    /// <summary>
    /// Advances the pirate's playback and applies each cue it reaches. A returned segment becomes a
    /// continuation starting at that segment's beginning, and null leaves playback running.
    /// </summary>
    internal void AdvanceWallSpacePirateTypedAnimation(RoomEnemyOccupant occupant, WallSpacePirateSpawnSettings wallSpacePirateSpawnSettings,
        RoomEnemyPlace place, WallSpacePirateEnemyState wallSpacePirateEnemyState, EnemyAnimationCueContext context) =>
        EnemyAnimationPlayback.Advance(place, wallSpacePirateEnemyState, WallSpacePirateAnimations.Segments,
            state => state.Playback,
            (state, playback) => state.Playback = playback,
            (state, cue) =>
            {
                var next = ApplyWallSpacePirateCue
                (occupant, wallSpacePirateSpawnSettings, place, wallSpacePirateEnemyState, cue, context.Level);
                return next is { } value
                    ? new AnimationContinuation<WallSpacePirateSegment>(
                        WallSpacePirateAnimations.StartingWith(value),
                        AnimationPlace.StartOfAnimation)
                    : null;
            });

    /// <summary>
    /// Bundles the arguments for a cue so the shared static case table can reach this instance's
    /// members through Owner.
    /// </summary>
    private readonly record struct ApplyWallSpacePirateCueContext(RoomEnemyOccupant Occupant,
        WallSpacePirateSpawnSettings Settings, RoomEnemyPlace Place, WallSpacePirateEnemyState State,
        RoomLevelData Level, WallSpacePirateBehavior Owner);
}
