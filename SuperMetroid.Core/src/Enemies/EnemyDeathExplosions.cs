using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Deaths;

namespace SuperMetroid.Core.Enemies;

/// <summary>The animation each death explosion plays, and what a super missile makes of it.</summary>
internal static partial class EnemyDeathExplosions
{
    /// <summary>The animation <paramref name="explosion"/> plays from its start.</summary>
    internal static Animation<EnemyDeathAndDropSegment> Animation(EnemyDeathExplosion explosion) =>
        EnemyDeathAndDropAnimations.Explosions[explosion];

    /// <summary>
    /// A super missile's kill is one size up: small and contact kills become normal explosions,
    /// and normal ones big. The fake-Kraid and big explosions stay as they are.
    /// </summary>
    internal static EnemyDeathExplosion RaisedBySuperMissile(EnemyDeathExplosion explosion) => explosion switch
    {
        EnemyDeathExplosion.Small or EnemyDeathExplosion.KilledBySamusContact => EnemyDeathExplosion.Normal,
        EnemyDeathExplosion.Normal => EnemyDeathExplosion.Big,
        EnemyDeathExplosion.FakeKraid or EnemyDeathExplosion.Big => explosion,
        _ => throw new ArgumentOutOfRangeException(nameof(explosion), explosion, "No such death explosion.")
    };
}
