/*
 * Gathers the lava and acid heat-haze settings: phase lengths for vertical and horizontal waves, a
 * phase count, the period of the ambient bubbling sound and its priority, and a weighted choice
 * among three bubbling sounds. Each haze direction maps to a fixed table of small pixel offsets,
 * one per phase, held in a frozen dictionary for fast read-only lookup.
 */
using System.Collections.Frozen;
using System.Collections.Immutable;
using System.Runtime.InteropServices;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Fx;

/// Lava/Acid heat-haze waveforms, phase timings and ambient bubbling sound.
public static partial class LavaAcidWaveDefinitions
{
    public const int VerticalWavePhaseDuration = 4;
    public const int HorizontalWavePhaseDuration = 6;
    public const int HazePhaseCount = 16;
    public const int AmbientSoundPeriod = 112;
    internal static readonly WeightedRandomChoice<SoundEffectId> AmbientSound = WeightedRandomChoice<SoundEffectId>.InTurn(RandomSampleField.OneOf(8), EnemySound.LavaBubblingBurst, EnemySound.LavaBubblingFalling, EnemySound.LavaBubblingRising);
    public static readonly SoundRequestPriority AmbientSoundPriority = SoundRequestPriority.Normal;
    /// <summary>
    /// Offsets stay within -1, 0 and 1; the vertical table has 16 entries, matching HazePhaseCount,
    /// and repeats the pattern 0, 1, 1, 0, 0, -1, -1, 0 twice.
    /// </summary>
    public static FrozenDictionary<HeatHazeDirection, ImmutableArray<int>> HazeWaveforms { get; } = new Dictionary<HeatHazeDirection, ImmutableArray<int>>
    {
        [HeatHazeDirection.Horizontal] = ImmutableCollectionsMarshal.AsImmutableArray(new List<int> { 0, 0 }
            .Concat(DefinitionRun.Repeated(1, 4)).Concat([0, 0]).Concat(DefinitionRun.Repeated(-1, 4)).Concat(DefinitionRun.Repeated(0, 4)).ToArray()),
        [HeatHazeDirection.Vertical] = ImmutableCollectionsMarshal.AsImmutableArray(new[] { 0, 1, 1, 0, 0, -1, -1, 0, 0, 1, 1, 0, 0, -1, -1, 0 })
    }.ToFrozenDictionary();

    internal static WaveCycle HazeStart { get; } = new(0, 1);
}
