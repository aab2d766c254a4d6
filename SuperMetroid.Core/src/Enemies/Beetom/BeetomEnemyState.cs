using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Beetom;

/// <summary>
/// The behavior-defined runtime state of one Beetom occupant.
/// Game participation owns entity identity, room occupancy, position, and frame-context plumbing;
/// this type names only the beetle-specific state that common enemy code must not inspect.
/// </summary>
public sealed partial class BeetomEnemyState : IStateGraphNode
{
  /// <summary>
  /// Starts ended, so no countdown is pending until an action arms the timer.
  /// </summary>
  public UpdateCountdown ActionTimer { get; internal set; } = UpdateCountdown.Ended();

  internal BeetomEnemyState(BeetomEnemyState? previous, BeetomAction action)
  {
    // Facing carries over from the previous state, so an action change keeps the beetle's
    // direction. A state with no predecessor faces left.
    Facing = previous?.Facing ?? HorizontalDirection.Left;
    Action = action;
  }

  public QuadraticSpeedCurvePlace YSpeedCurvePlace { get; internal set; }

  public BeetomAction Action { get; internal set; }

  /// <summary>
  /// Counts consecutive quanta in which the player has demanded leaving an attachment without
  /// discharging to another action. The crawl's marching demand is deliberately not credited.
  /// </summary>
  public int ButtonCounter { get; internal set; }

  /// <summary>
  /// The most recently evaluated player demand. Bits absent from the current evaluation persist,
  /// allowing an attachment start to carry the directional intent that falls beside the leaping
  /// input.
  /// </summary>
  public GameplayAction LastSeenPlayerActions { get; internal set; }

  /// <summary>
  /// The beetle's active beat-addressed animation.
  /// </summary>
  internal AnimationPlayback<BeetomSegment> Playback { get; set; }

  /// <summary>Whether the beetle is latched onto Samus.</summary>
  public bool AttachedToSamus { get; internal set; }

  public HorizontalDirection Facing { get; internal set; }

  /// <summary>The last active lateral direction rendered by the beetle's bodily pose.</summary>
  public HorizontalDirection Heading { get; internal set; }

  /// <summary>
  /// Only the action and heading change here. Facing, the timer and the vertical speed place keep
  /// their values.
  /// </summary>
  internal void Begin(BeetomAction action, HorizontalDirection heading)
  {
    Action = action;
    Heading = heading;
  }

  /// <summary>
  /// Steps a rising vertical model toward zero. A negative result returns the speed model to its
  /// start and reports that falling begins; otherwise it remains in the rising phase.
  /// </summary>
  internal bool StepRisingSpeed(int marks)
  {
    // Each call moves the place toward zero. For example, a place of 2 marks stepped by 1 stays
    // rising at 1 and at 0, and reports falling on the third step.
    YSpeedCurvePlace -= QuadraticSpeedCurvePlace.FromMarks(marks);
    if (!YSpeedCurvePlace.IsNegative)
    {
      return false;
    }

    // Falling restarts from the curve's start rather than from the negative overshoot.
    YSpeedCurvePlace = QuadraticSpeedCurvePlace.Start;
    return true;
  }

  /// <summary>
  /// Steps a falling vertical model upward until its terminal speed, bounding an uninterrupted
  /// free fall.
  /// </summary>
  internal void StepFallingSpeed(int marks)
  {
    // Clamped at MaximumYSpeedCurvePlace, which is 64 marks. For example, 63 marks plus 3 gives
    // 64.
    YSpeedCurvePlace = QuadraticSpeedCurvePlace.Min(
      BeetomMotionDefinitions.MaximumYSpeedCurvePlace,
      YSpeedCurvePlace + QuadraticSpeedCurvePlace.FromMarks(marks));
  }

}
