using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Enemies;

/// <summary>Where a death explosion comes from when no definition names it.</summary>
internal static partial class EnemyDeathExplosionDefinitions
{
    /// <summary>
    /// Deaths whose explosion is named by a number left over from the work before them - the
    /// health a touch left, or the place of the latest projectile spawned. Numbers 0 to 4 name the
    /// explosions in <see cref="EnemyDeathExplosion"/>'s order; a number past them names the
    /// normal explosion.
    /// </summary>
    internal static partial class LeftoverNumbered
    {
        /// <summary>The explosion the leftover <paramref name="number"/> names.</summary>
        internal static EnemyDeathExplosion Named(int number) =>
            number is >= 0 and <= (int)EnemyDeathExplosion.Big
                ? (EnemyDeathExplosion)number
                : EnemyDeathExplosion.Normal;

        /// <summary>The explosion named by the place of the latest projectile spawn; none names the small one.</summary>
        internal static EnemyDeathExplosion LeftByLatestSpawn(EnemyProjectilePlaces places) =>
            Named(Ensure.NotNull(places, nameof(places)).LatestSpawn ?? 0);
    }
}
