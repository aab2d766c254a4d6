using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Enemies.Projectiles;

/// <summary>
/// Describes a single-motion projectile behavior with its own state enum type.
/// </summary>
internal sealed partial class StatefulSingleMotionProjectileBehavior<TState>(
	Action<EnemyProjectileMotionContext> move,
	SingleMotion? initial = SingleMotion.Moving,
	Func<EnemyProjectileAnimation>? shot = null) :
	SingleMotionProjectileBehavior(move, initial, shot)
	where TState : EnemyProjectileState
{
	/// <summary>
	/// Starts empty and is built per instance, so states added to one behavior are never shared
	/// with another.
	/// </summary>
	internal EnemyProjectileStates<TState> States { get; } = new();
}
