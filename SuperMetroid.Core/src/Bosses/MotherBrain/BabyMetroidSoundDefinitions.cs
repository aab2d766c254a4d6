namespace SuperMetroid.Core.Bosses.MotherBrain;

using SuperMetroid.Core.Audio;

/// <summary>
/// Canonical catalogue of Baby Metroid cry sound effects.
/// </summary>
internal static partial class BabyMetroidSoundDefinitions
{
    /// <summary>The remorse cry.</summary>
    internal static SoundEffectId RemorseCry { get; } = (SoundEffectId)EnemySound.BabyMetroidRemorse;

    /// <summary>The cry played when the baby flies away (the guilt cry).</summary>
    internal static SoundEffectId FlyAwayCry { get; } = (SoundEffectId)EnemySound.BabyMetroidGuilt;

    /// <summary>The cry played while draining.</summary>
    internal static SoundEffectId DrainCry { get; } = (SoundEffectId)EnemySound.BabyMetroidCry;

    /// <summary>The quick drain cry.</summary>
    internal static SoundEffectId QuickDrainCry { get; } = (SoundEffectId)EnemySound.BabyMetroidDrain;
}
