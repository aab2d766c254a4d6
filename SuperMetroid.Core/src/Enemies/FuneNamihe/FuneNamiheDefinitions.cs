using System.Runtime.CompilerServices;
using SuperMetroid.Core.Audio;

namespace SuperMetroid.Core.Enemies.FuneNamihe;

/// <summary>Type-keyed catalog for Funefish Nami'he sound policy.</summary>
internal static partial class FuneNamiheDefinitions
{
    /// <summary>
    /// The enemy-specific sound value is cast once into the general sound-effect id type.
    /// </summary>
    internal static readonly SoundEffectId SpitSoundEffect = (SoundEffectId)EnemySound.HighSpit;
}
