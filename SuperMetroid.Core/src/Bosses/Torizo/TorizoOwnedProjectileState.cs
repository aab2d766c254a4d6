namespace SuperMetroid.Core.Bosses.Torizo;

using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;

/// <summary>A projectile owned by a Torizo: binds the owning place and its state over the shared
/// <see cref="EnemyProjectileState"/>.</summary>
sealed partial class TorizoOwnedProjectileState : EnemyProjectileState, IStateGraphNode
{
	/// <summary>Builds one Torizo projectile over its owning Torizo.</summary>
	public TorizoOwnedProjectileState(RoomEnemyPlace owner, TorizoEnemyState ownerState)
	{
		// Both owner references are required. Null for either is rejected here, so every
		// projectile is tied to one Torizo.
		this.Owner = Ensure.NotNull(owner, nameof(owner));
		this.OwnerState = Ensure.NotNull(ownerState, nameof(ownerState));
	}

	/// <summary>The owning Torizo place.</summary>
	internal RoomEnemyPlace Owner { get; }

	/// <summary>The owning Torizo's state.</summary>
	internal TorizoEnemyState OwnerState { get; }
}
