/*
 * Record locating one audio upload by bank, data set, SNES address, index and name.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Audio;

namespace SuperMetroid.AssetExtraction.Audio;

public sealed partial record AudioUploadAssetDefinition(
    AudioBank AudioSet,
    MusicDataSet? DataSet,
    int SnesAddress,
    int DataIndex,
    string Name)
{
    /// <summary>
    /// Rebinds the positional DataIndex so construction rejects values outside 0 through 255.
    /// </summary>
    public int DataIndex { get; init; } = Ensure.BetweenInclusive(
        minimum: byte.MinValue,
        maximum: byte.MaxValue,
        value: DataIndex);
}
