namespace SuperMetroid.Core.Spatial;

/// <summary>
/// The angle one update turns through and the direction it turns in.
/// </summary>
public readonly partial record struct TurnStep(RotationAngle PerUpdate, RotationDirection Direction)
{
  /// <summary>
  /// With a zero turn per update, the direction has no effect.
  /// </summary>
  public static TurnStep None => new(RotationAngle.Zero, RotationDirection.Counterclockwise);

  /// <summary>
  /// Counterclockwise adds and clockwise subtracts, matching TrigonometryAngle.TurnedBySteps.
  /// </summary>
  public RotationAngle Turn(RotationAngle angle) =>
    Direction == RotationDirection.Counterclockwise
      ? angle + PerUpdate
      : angle - PerUpdate;

  /// <summary>
  /// Only the direction flips; PerUpdate is kept.
  /// </summary>
  public TurnStep Reversed() => this with { Direction = RotationDirectionTurns.Reversed(Direction) };

  /// <summary>
  /// This step with a different angle per update, turning in the same
  /// direction.
  /// </summary>
  public TurnStep By(RotationAngle perUpdate) => this with { PerUpdate = perUpdate };
}
