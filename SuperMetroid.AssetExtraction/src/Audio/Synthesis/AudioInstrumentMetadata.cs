/*
 * Holds one instrument's synthesis settings and sends each register-style value through a range
 * check when the positional constructor runs; Instrument and UsesNoise are stored unchecked.
 */
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

public sealed partial record AudioInstrumentMetadata(
    int Instrument,
    bool UsesNoise,
    int SourceOrNoiseRate,
    int Adsr1,
    int Adsr2,
    int Gain,
    int PitchBase) : IStateGraphNode
{
    /// <summary>
    /// Redeclaring the property lets its initializer pass the constructor argument through Ensure,
    /// bounding it to 0–255.
    /// </summary>
    public int SourceOrNoiseRate { get; init; } = Ensure.BetweenInclusive(0, 255, SourceOrNoiseRate, nameof(SourceOrNoiseRate));

    public int Adsr1 { get; init; } = Ensure.BetweenInclusive(0, 255, Adsr1, nameof(Adsr1));

    public int Adsr2 { get; init; } = Ensure.BetweenInclusive(0, 255, Adsr2, nameof(Adsr2));

    public int Gain { get; init; } = Ensure.BetweenInclusive(0, 255, Gain, nameof(Gain));

    /// <summary>
    /// PitchBase alone allows the wider 0–65535 range.
    /// </summary>
    public int PitchBase { get; init; } = Ensure.BetweenInclusive(0, 65535, PitchBase, nameof(PitchBase));
}
