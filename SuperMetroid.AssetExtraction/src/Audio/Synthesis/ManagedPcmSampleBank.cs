namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

/// <summary>The decoded samples of one audio bank, by the source number its instruments name.</summary>
public sealed partial class ManagedPcmSampleBank
{
    public ManagedPcmSampleBank(IReadOnlyDictionary<int, ManagedPcmSample> samples) =>
        Samples = samples ?? throw new ArgumentNullException(nameof(samples));

    public IReadOnlyDictionary<int, ManagedPcmSample> Samples { get; }
}
