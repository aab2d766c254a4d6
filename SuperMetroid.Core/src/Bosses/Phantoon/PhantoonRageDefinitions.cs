using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Bosses.Phantoon;

/// <summary>
/// Definitions of Phantoon's Rage phase: its flame waves and their sound.
/// </summary>
internal static partial class PhantoonRageDefinitions
{
    /// <summary>Number of flame waves.</summary>
    internal const int WaveCount = 8;

    /// <summary>Interval between two flame waves.</summary>
    internal const int WaveInterval = 128;

    /// <summary>
    /// The super-missiled room sound.
    /// </summary>
    internal static SoundEffectId WaveSound => (SoundEffectId)RoomSound.PhantoonSuperMissiled;

    /// <summary>Priority of that sound request.</summary>
    internal static readonly SoundRequestPriority WaveSoundPriority =
        SoundRequestPriority.Normal;
}
