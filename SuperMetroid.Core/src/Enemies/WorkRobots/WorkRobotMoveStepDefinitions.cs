/*
 * Holds the eight fixed work robot move steps: each facing moves forward or backward, with or
 * without a ledge watch. Each property returns the same instance on every read.
 */
namespace SuperMetroid.Core.Enemies.WorkRobots;
using SuperMetroid.Core.Spatial;

internal static partial class WorkRobotMoveStepDefinitions
{
  /// <summary>
  /// Pixels per step. A negative HorizontalPixels moves left and a positive one moves right, so
  /// forward for a left-facing robot is -4.
  /// </summary>
  private const int StepPixels = 4;

  /// <summary>
  /// In each watching step, the ledge side matches the sign of the shift and FallFacing is the
  /// other side: -4 watches Left and falls facing Right.
  /// </summary>
  internal static WorkRobotMoveStep LeftForwardWatchingLedges { get; } = new()
  {
    HorizontalPixels = -StepPixels,
    Facing = HorizontalDirection.Left,
    WallAnimation = WorkRobotSegment.FacingLeftHitWallMovingForwards,
    Ledge = new(
      HorizontalDirection.Left,
      FallAnimation: WorkRobotSegment.ApproachingFallLeft,
      FallFacing: HorizontalDirection.Right
    ),
  };

  /// <summary>
  /// The same move as LeftForwardWatchingLedges, but Ledge is null, so no ledge check is made.
  /// </summary>
  internal static WorkRobotMoveStep LeftForward { get; } = new()
  {
    HorizontalPixels = -StepPixels,
    Facing = HorizontalDirection.Left,
    WallAnimation = WorkRobotSegment.FacingLeftHitWallMovingForwards,
    Ledge = null,
  };

  /// <summary>
  /// Backing up while facing left moves +4 to the right, so the ledge is watched on the right and a
  /// fall turns the robot to face left.
  /// </summary>
  internal static WorkRobotMoveStep LeftBackwardWatchingLedges { get; } = new()
  {
    HorizontalPixels = StepPixels,
    Facing = HorizontalDirection.Left,
    WallAnimation = WorkRobotSegment.FacingLeftWalkingForwards,
    Ledge = new(
      HorizontalDirection.Right,
      FallAnimation: WorkRobotSegment.ApproachingFallRight,
      FallFacing: HorizontalDirection.Left
    ),
  };

  internal static WorkRobotMoveStep LeftBackward { get; } = new()
  {
    HorizontalPixels = StepPixels,
    Facing = HorizontalDirection.Left,
    WallAnimation = WorkRobotSegment.FacingLeftWalkingForwards,
    Ledge = null,
  };

  internal static WorkRobotMoveStep RightForwardWatchingLedges { get; } = new()
  {
    HorizontalPixels = StepPixels,
    Facing = HorizontalDirection.Right,
    WallAnimation = WorkRobotSegment.FacingRightHitWallMovingForwards,
    Ledge = new(
      HorizontalDirection.Right,
      FallAnimation: WorkRobotSegment.ApproachingFallRight,
      FallFacing: HorizontalDirection.Left
    ),
  };

  internal static WorkRobotMoveStep RightForward { get; } = new()
  {
    HorizontalPixels = StepPixels,
    Facing = HorizontalDirection.Right,
    WallAnimation = WorkRobotSegment.FacingRightHitWallMovingForwards,
    Ledge = null,
  };

  /// <summary>
  /// The mirror of LeftBackwardWatchingLedges: facing right, a backward step is -4, so the ledge is
  /// watched on the left.
  /// </summary>
  internal static WorkRobotMoveStep RightBackwardWatchingLedges { get; } = new()
  {
    HorizontalPixels = -StepPixels,
    Facing = HorizontalDirection.Right,
    WallAnimation = WorkRobotSegment.FacingRightWalkingForwards,
    Ledge = new(
      HorizontalDirection.Left,
      FallAnimation: WorkRobotSegment.ApproachingFallLeft,
      FallFacing: HorizontalDirection.Right
    ),
  };

  internal static WorkRobotMoveStep RightBackward { get; } = new()
  {
    HorizontalPixels = -StepPixels,
    Facing = HorizontalDirection.Right,
    WallAnimation = WorkRobotSegment.FacingRightWalkingForwards,
    Ledge = null,
  };
}
