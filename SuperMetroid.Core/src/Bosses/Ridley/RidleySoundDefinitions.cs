using SuperMetroid.Core.Audio;

namespace SuperMetroid.Core.Bosses.Ridley;

/// <summary>Ridley's SFX roster (stock ids from <see cref="EnemySound"/>).</summary>
internal static partial class RidleySoundDefinitions
{
    /// <summary>
    /// Both are cast from stock EnemySound values; the death explosion reuses the small explosion.
    /// </summary>
    internal static readonly SoundEffectId Roar = (SoundEffectId)EnemySound.RidleyRoar;
    internal static readonly SoundEffectId DeathExplosion = (SoundEffectId)EnemySound.SmallExplosion;
}
