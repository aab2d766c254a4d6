namespace SuperMetroid.Core.Compatibility;

/// <summary>The launch shake a wall jump arms only when charged (Wiki/Enemy_projectile_handling#Wall_jumps).</summary>
/// <remarks>Preserve. <c>EarlyPhysicsSubroutine</c> arms <c>enemy_freeze_timers[0]</c> when <c>samus_frame_counter &amp; charge_counter &amp; 0x001F == 0x1F</c>, taking the shake from the blue jump's affecting enemy and the contact sound from the jump itself. The same gate resets the counter when a frame uses a weapon, so firing withdraws the shake.</remarks>
/// <typeparam name="TEnemy">The enemy an affecting enemy index names.</typeparam>
public sealed partial class WallJumpLaunchShake<TEnemy> : IStateGraphNode where TEnemy : class
{
    /// <summary>The enemy whose projectile collision triggered the charged jump, until cleared.</summary>
    public TEnemy? LaunchedFrom { get; private set; }

    /// <summary>
    /// Null is rejected, so a null LaunchedFrom always means no shake is pending. A new launch
    /// replaces the earlier enemy.
    /// </summary>
    internal void Launch(TEnemy enemy) => LaunchedFrom = Ensure.NotNull(enemy, nameof(enemy));
    internal void Withdraw() => LaunchedFrom = null;

    /// <summary>The enemy the shake belongs to, consuming it.</summary>
    internal TEnemy? Take()
    {
        // It reads and then clears, so only the first Take after a launch returns the enemy.
        var enemy = LaunchedFrom;
        LaunchedFrom = null;
        return enemy;
    }
}
