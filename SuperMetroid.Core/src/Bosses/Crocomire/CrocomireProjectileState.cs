using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Bosses.Crocomire;

/// <summary>Crocomire's accelerating shot and the RNG-selected horizontal velocity increment.</summary>
sealed partial class CrocomireProjectileState(int gradient) : EnemyProjectileState
{
    /// <summary>The authored X-speed increment.</summary>
    internal int Gradient { get; } = gradient;
}
