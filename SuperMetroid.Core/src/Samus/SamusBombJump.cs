namespace SuperMetroid.Core.Samus;

using SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// A game-owned bomb jump: the direction of the blast that started it and whether it has been armed.
/// </summary>
public readonly partial record struct SamusBombJump : IStateGraphNode
{
    /// <summary>
    /// Private so that callers create records through FromBlast and its direction check.
    /// </summary>
    private SamusBombJump(SamusBombJumpDirection direction)
    {
        Direction = direction;
    }

    /// <summary>
    /// A blast's follow-through, created with the blast that earned it. Undefined directions are rejected.
    /// </summary>
    public static SamusBombJump FromBlast(SamusBombJumpDirection direction) => direction switch
    {
        SamusBombJumpDirection.Left or SamusBombJumpDirection.Straight or SamusBombJumpDirection.Right
            => new SamusBombJump(direction),
        _ => throw new ArgumentOutOfRangeException(
            nameof(direction),
            direction,
            "Undefined bomb-jump direction."),
    };

    /// <summary>
    /// Fixed at creation; Arm changes only IsArmed.
    /// </summary>
    public SamusBombJumpDirection Direction { get; }

    /// <summary>
    /// Whether the record has passed its arming step.
    /// </summary>
    public bool IsArmed { get; private init; }

    /// <summary>True until the record is armed.</summary>
    public bool AwaitsPoseHandling => !IsArmed;

    /// <summary>
    /// Records the arming step.
    /// </summary>
    /// <exception cref="InvalidOperationException">The record has already passed arming.</exception>
    public SamusBombJump Arm()
    {
        // Arming happens once, and a second Arm on an armed record throws.
        if (!AwaitsPoseHandling)
        {
            throw new InvalidOperationException(
                $"Only a bomb jump a blast has just started can be armed, not {this}.");
        }

        // The struct is copied, so the caller must keep the returned value because this instance
        // stays unarmed.
        return this with { IsArmed = true };
    }
}
