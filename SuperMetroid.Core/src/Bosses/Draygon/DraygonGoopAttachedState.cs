using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Bosses.Draygon;

/// <summary>
/// State for a goop ball fired by Draygon.
/// </summary>
internal sealed partial class DraygonGoopAttachedState : EnemyProjectileState
{
    /// <summary>
    /// Creates state for a goop ball at the given stack position.
    /// </summary>
    public DraygonGoopAttachedState(int stackPosition)
    {
        // A negative stack position is rejected.
        StackPosition = Ensure.AtLeastZero(stackPosition, nameof(stackPosition));
        // Each ball lives for a countdown of 256.
        Lifetime = BossCountdown.Lasting(256);
    }

    /// <summary>
    /// The ball's position in its stack.
    /// </summary>
    internal int StackPosition { get; }

    /// <summary>
    /// Counts off the ball's life.
    /// </summary>
    internal BossCountdown Lifetime { get; }
}
