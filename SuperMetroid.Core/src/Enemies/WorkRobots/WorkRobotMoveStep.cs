/*
 * Describes one work robot movement step: a signed pixel shift, a facing, a wall animation and an
 * optional ledge check.
 */
namespace SuperMetroid.Core.Enemies.WorkRobots;
using SuperMetroid.Core.Spatial;

internal sealed partial record WorkRobotMoveStep
{
  public required int HorizontalPixels { get; init; }

  public required HorizontalDirection Facing { get; init; }

  public required WorkRobotSegment WallAnimation { get; init; }

  /// <summary>
  /// Null means the step makes no ledge check.
  /// </summary>
  public required WorkRobotLedgeWatch? Ledge { get; init; }
}
