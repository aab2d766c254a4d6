/*
 * Gives the Magdollite throw sound as the enemy FireSpit effect, by cast.
 */
using SuperMetroid.Core.Audio;

namespace SuperMetroid.Core.Enemies.Magdollite;

internal static partial class MagdolliteSoundDefinitions
{
    internal static readonly SoundEffectId Throw = (SoundEffectId)EnemySound.FireSpit;
}
