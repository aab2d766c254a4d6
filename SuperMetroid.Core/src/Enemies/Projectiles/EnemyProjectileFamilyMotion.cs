/*
 * Binds one enum motion value to the behavior that moves its whole family, forwarding each Move
 * call to that behavior along with the stored value.
 */
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Enemies.Projectiles;

internal sealed partial class EnemyProjectileFamilyMotion<TMotion> : EnemyProjectileMotion
    where TMotion : struct, Enum
{
    private readonly EnemyProjectileMotionBehavior<TMotion> _owner;

    internal EnemyProjectileFamilyMotion(EnemyProjectileMotionBehavior<TMotion> owner, TMotion motion)
    {
        _owner = Ensure.NotNull(owner);
        Motion = motion;
    }

    internal TMotion Motion { get; }

    internal override void Move(EnemyProjectileMotionContext context) => _owner.Move(context, Motion);

    /// <summary>
    /// Prints the enum type name and value, such as a value Dive of an enum Swoop as "Swoop.Dive".
    /// </summary>
    public override string ToString() => $"{typeof(TMotion).Name}.{Motion}";
}
