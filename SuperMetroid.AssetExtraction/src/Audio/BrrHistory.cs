using SuperMetroid.Core;
using SuperMetroid.Core.Audio;

namespace SuperMetroid.AssetExtraction.Audio;

/// <summary>Two reconstructed sixteen-bit BRR samples carried from a loop body into its replay.</summary>
internal readonly partial record struct BrrHistory(int Old, int Older);

/// <summary>Musical rhythm encoded by one SNES-driver tempo value.</summary>
internal static partial class DriverTempoBeats
{
    private const int TempoCounterPeriod = 256;

    /// <summary>Metronome-tick duration corresponding to one hardware tempo byte.</summary>
    internal static BeatLength LengthAt(int tempo) {
        Ensure.BetweenInclusive(0, TempoCounterPeriod - 1, tempo);
        const long numeratorTicksPerBeat = 16_384L;
        long divisor = (long)System.Numerics.BigInteger.GreatestCommonDivisor(
            numeratorTicksPerBeat, tempo);
        // Both terms are reduced by their GCD. For example, tempo 48 has GCD 16, giving a
        // BeatLength of 1024 over 3.
        return new BeatLength(numeratorTicksPerBeat / divisor, tempo / divisor);
    }
}
