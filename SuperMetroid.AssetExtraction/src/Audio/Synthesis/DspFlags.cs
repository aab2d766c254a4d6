using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

/// <summary>
/// Runtime instrument DSP control byte: noise frequency, echo, pitch modulation, and noise output.
/// </summary>
/// <param name="Value">Raw DSP FLG value.</param>
internal readonly partial record struct DspFlags(int Value) : IStateGraphNode
{
    /// <summary>
    /// Raw DSP FLG value.
    /// </summary>
    [StateGraph(RestorationOrder = 0)]
    public int Value { get; init; } = Ensure.BetweenInclusive(0, 255, Value);

    /// <summary>
    /// Converts a raw ARAM byte to a <see cref="DspFlags"/>.
    /// </summary>
    /// <param name="value">Byte from instrument table.</param>
    public static DspFlags FromDriverByte(int value)
    {
        // The checked cast throws OverflowException for values outside 0–255, including negatives,
        // before the constructor's range check runs.
        return new DspFlags(checked((byte)value));
    }

    /// <summary>
    /// Extracts the five-bit noise-rate field (bits 0–4) as a table index.
    /// </summary>
    /// <param name="instrumentFlags">Raw flags byte.</param>
    public static int NoiseRateOf(int instrumentFlags)
    {
        // The result is always 0–31; higher bits are dropped, so 0xE5 yields 5.
        return instrumentFlags & 0x1F;
    }
}
