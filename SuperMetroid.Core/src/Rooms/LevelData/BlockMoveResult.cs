using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.LevelData;

/// <summary>
/// The result of one grounded collision-resolved movement attempt: how far the
/// mover actually got, and whether it was stopped early.
///
/// This reports the APPLIED HORIZONTAL DISPLACEMENT, not merely the direction. A
/// valid lead-against signed result may move less than the placement offset
/// <c>+0x10</c> and remain grounded: the placement offset is sixteenth-pixel
/// <c>0x100</c>, while the grounded lead-against result is signed <c>0x0F80</c>
/// (ROMHACKING.md 3.2.1, 4.2.4). Collapsing the result to a direction bit would drop
/// that result.
///
/// Bit 7 of the returned A (2.1.9) is the DOWNWARD-progress bit and is a separate
/// observation (<see cref="SolidEnemyCollisionResult.Grounded"/>), not part of this
/// result: a mover can be unobstructed, applied, and still report no downward
/// progress.
/// </summary>
public readonly partial record struct BlockMoveResult(
  SignedSixteenSixteen AcceptedDisplacement,
  bool Collided,
  SolidEnemyCollisionResult? EnemyCollision = null)
  : IStateGraphNode
{
  /// <summary>
  /// The signed horizontal offset actually applied (sixteenth-pixels), which may
  /// be the lead-against result rather than the placement offset.
  /// </summary>
  public SignedSixteenSixteen AcceptedDisplacement { get; init; } = AcceptedDisplacement;

  /// <summary>
  /// Did the mover stop against a solid surface (ROMHACKING.md 4.2.4)? The
  /// observable difference from an unobstructed step rather than a no-op.
  /// </summary>
  public bool Collided { get; init; } = Collided;

  /// <summary>
  /// The accepted geometry relation behind an enemy-solid block acceptance
  /// (ROMHACKING.md 4.2.3, 4.2.7), or <see langword="null"/> when the movement
  /// involved no broad phase. Carried for observability: the chosen collision
  /// sample sets live in local state and only this flat relation survives.
  /// </summary>
  public SolidEnemyCollisionResult? EnemyCollision { get; init; } = EnemyCollision;

  /// <summary>
  /// Did an unobstructed downward move occur (ROMHACKING.md 4.2.4 terminal 1:
  /// "unobstructed downward move"). R13 records that the terminal both applied the
  /// requested displacement and left reported downward geometry progress clear: 0AD2's
  /// zero-region load still reports bit 7 even though 0B11 applied and 0B12 did not
  /// store it (2.1.9). Contact motion, which is run with the downward force zeroed,
  /// satisfies this whenever it does not collide.
  /// </summary>
  public bool IsUnobstructedDownwardMovement => !Collided
    && !AcceptedDisplacement.IsNegative;

  /// <summary>No movement attempted (A zero).</summary>
  public static BlockMoveResult NotMoved => new(
    SignedSixteenSixteen.Zero,
    false);
}
