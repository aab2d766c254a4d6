namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

/// <summary>
/// One instrument sample decoded to 16-bit PCM: its samples, the rate they play at, and the sample
/// a loop returns to (null for a sample that plays once).
/// </summary>
public sealed partial class ManagedPcmSample
{
    public ManagedPcmSample(int sampleRate, ReadOnlyMemory<short> samples, int? loopSampleIndex)
    {
        ArgumentOutOfRangeException.ThrowIfNegativeOrZero(sampleRate);
        // A loop starts inside the sample, so an index at or past its end names no sample.
        if (loopSampleIndex is { } loop && (loop < 0 || loop >= samples.Length))
            throw new ArgumentOutOfRangeException(nameof(loopSampleIndex), loopSampleIndex, $"A loop lies within the sample's {samples.Length} samples.");
        SampleRate = sampleRate;
        Samples = samples;
        LoopSampleIndex = loopSampleIndex;
    }

    public int SampleRate { get; }

    public ReadOnlyMemory<short> Samples { get; }

    public int? LoopSampleIndex { get; }
}
