namespace SuperMetroid.AssetExtraction.Audio;

/// <summary>Defensive extraction bounds for BRR data decoded from a retail ROM.</summary>
internal static partial class BrrExtractionLimits
{
    /// <summary>Maximum physical BRR blocks that repeat while the sample loops.</summary>
    internal const int MaximumDecodedLoopSamples = 4_194_304;
}
