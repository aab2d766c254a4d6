using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Corpses;

/// <summary>
/// Emits a spreading corpse's dust effect and its every-eighth-pass sound effect.
/// </summary>
internal sealed partial class CorpseRowDust : IStateGraphNode
{
    private readonly EnemyAudioQueue _audio;

    internal CorpseRowDust(EnemyAudioQueue audio)
    {
        _audio = audio;
    }

    /// <summary>
    /// Spawns one dust effect at a corpse's dust spot and, when its eighth-pass sound
    /// comes due, queues the liquid-damage sound.
    /// </summary>
    internal void Spawn(RoomEnemyPlace place, int random, EnemyProjectileEngine projectiles, int enemyPassCount)
    {
        // One random value feeds both spread rolls. Example: fine 3 and coarse 1 give 3*2 + 1*8 =
        // 14, which cancels CloudOrigin's -14.
        projectiles.SpawnDustOrExplosion(
            place.Position.Whole + CorpseDustDefinitions.CloudOrigin + new Offset16<RoomPixels>(CorpseDustSpread(random), 0),
            DustExplosionAnimation.CorpseDustCloud);

        // Dust spawns on every call. The sound is queued only on due passes.
        if (CorpseCadenceDefinitions.DustSound.IsDue(enemyPassCount))
        {
            _audio.QueueEnemySound(EnemySound.LiquidDamage, SoundRequestPriority.Low);
        }
    }

    // A corpse's dust is spread sideways by a fine and a coarse random step.
    private static int CorpseDustSpread(int random) =>
        EnemyRandomRolls.CorpseDustFineSpread.Of(random) * CorpseDustDefinitions.SpreadFineStep
        + EnemyRandomRolls.CorpseDustCoarseSpread.Of(random) * CorpseDustDefinitions.SpreadCoarseStep;
}
