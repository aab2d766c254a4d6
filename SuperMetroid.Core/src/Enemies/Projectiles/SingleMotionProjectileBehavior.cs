using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Enemies.Projectiles;

/// <summary>
/// Describes the common graph shape for projectile behaviors that have one
/// active motion and run a caller-specific move callback.
/// </summary>
internal partial class SingleMotionProjectileBehavior(
	Action<EnemyProjectileMotionContext> move,
	SingleMotion? initial = SingleMotion.Moving,
	Func<EnemyProjectileAnimation>? shot = null) :
	EnemyProjectileMotionBehavior<SingleMotion>(initial, shot)
{
	private readonly Action<EnemyProjectileMotionContext> _move = Ensure.NotNull(move);

	/// <summary>
	/// Sealed so derived behaviors, including the stateful variant, cannot swap out the stored
	/// callback; the motion argument is never read, so every motion runs it.
	/// </summary>
	internal sealed override void Move(EnemyProjectileMotionContext context, SingleMotion motion)
		=> _move(context);
}
