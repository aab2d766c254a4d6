/*
 * Defines per-tick projectile motion and a base behavior that picks a starting motion and caches
 * one motion object per enum value. A behavior is built either with one optional starting motion
 * for every kind or with a map from projectile kind to starting motion. InitialMotion consults
 * whichever was given and returns the cached object from Moving, or null when no motion is chosen.
 */
namespace SuperMetroid.Core.Enemies.Projectiles;

internal abstract partial class EnemyProjectileMotion
{
    /// <summary>Advances one tick.</summary>
    internal abstract void Move(EnemyProjectileMotionContext context);

    private protected EnemyProjectileMotion()
    {
    }
}

/// <summary>Motion behavior methods produce chained per-tick movement.</summary>
internal abstract partial class EnemyProjectileMotionBehavior<TMotion> : EnemyProjectileBehavior
    where TMotion : struct, Enum
{
    private readonly TMotion? _initial;
    private readonly IReadOnlyDictionary<RoomEnemyProjectileKind, TMotion?>? _startingMotions;
    private readonly Dictionary<TMotion, EnemyProjectileFamilyMotion<TMotion>> _motions = new();

    internal abstract void Move(EnemyProjectileMotionContext context, TMotion motion);

    private protected EnemyProjectileMotionBehavior(
        TMotion? initial = null,
        Func<EnemyProjectileAnimation>? shot = null,
        Func<EnemyProjectileAnimation>? touch = null)
        : base(shot, touch)
    {
        _initial = initial;
    }

    private protected EnemyProjectileMotionBehavior(
        IReadOnlyDictionary<RoomEnemyProjectileKind, TMotion?> startingMotions,
        Func<EnemyProjectileAnimation>? shot = null,
        Func<EnemyProjectileAnimation>? touch = null)
        : base(shot, touch)
        => _startingMotions = Ensure.NotNull(startingMotions, nameof(startingMotions));

    /// <summary>
    /// With a map, a kind missing from it throws and a kind mapped to null yields no motion.
    /// Without a map, _initial is used for every kind.
    /// </summary>
    internal sealed override EnemyProjectileMotion? InitialMotion(RoomEnemyProjectileKind kind)
    {
        TMotion? motion;
        if (_startingMotions is not null)
        {
            if (!_startingMotions.TryGetValue(kind, out TMotion? enemyMotion))
                throw new InvalidOperationException($"{GetType().Name} is not bound to enemy projectile {kind}.");
            motion = enemyMotion;
        }
        else
        {
            motion = _initial;
        }

        if (!motion.HasValue)
            return null;

        return Moving(motion.Value);
    }

    /// <summary>
    /// Returns one shared object per motion value. The first call for a value creates and stores
    /// it, and later calls return that same instance.
    /// </summary>
    internal EnemyProjectileFamilyMotion<TMotion> Moving(TMotion motion)
    {
        if (!_motions.TryGetValue(motion, out EnemyProjectileFamilyMotion<TMotion>? result))
        {
            result = new EnemyProjectileFamilyMotion<TMotion>(this, motion);
            _motions.Add(motion, result);
        }

        return result;
    }
}
