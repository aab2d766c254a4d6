namespace SuperMetroid.Core.Bosses.SporeSpawn;

using SuperMetroid.Core.Audio;
using AudioInput = SuperMetroid.Core.Audio.EnemySound;

internal static partial class SporeSpawnSoundDefinitions
{
    /// <summary>
    /// Each cast keeps the EnemySound numeric value unchanged as a SoundEffectId.
    /// </summary>
    internal static readonly SoundEffectId Opening = (SoundEffectId)AudioInput.ShotSporeSpawn;
    internal static readonly SoundEffectId HardeningDust = (SoundEffectId)AudioInput.HeavyRumble;
    internal static readonly SoundEffectId DyingExplosion = (SoundEffectId)AudioInput.BigExplosion;
}
