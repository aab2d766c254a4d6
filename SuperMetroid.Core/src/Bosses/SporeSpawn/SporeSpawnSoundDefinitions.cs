/*
 * Maps three Spore Spawn events to enemy sounds, casting each EnemySound value to a SoundEffectId
 * once at class load.
 */
namespace SuperMetroid.Core.Bosses.SporeSpawn;

using SuperMetroid.Core.Audio;

internal static partial class SporeSpawnSoundDefinitions
{
    internal static readonly SoundEffectId Opening = (SoundEffectId)EnemySound.ShotSporeSpawn;
    internal static readonly SoundEffectId HardeningDust = (SoundEffectId)EnemySound.HeavyRumble;
    internal static readonly SoundEffectId DyingExplosion = (SoundEffectId)EnemySound.BigExplosion;
}
