using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

/// <summary>
/// Maps one SNES upload address to the emitted source or object stream for a bank.
/// </summary>
/// <param name="SnesAddress">SNES address in the target bank.</param>
/// <param name="StreamFile">Relative stream/object/source file.</param>
public sealed partial record AudioUploadManifestEntry(
    [property: StateGraph(RestorationOrder = 0)] int SnesAddress,
    [property: StateGraph(RestorationOrder = 1)] string StreamFile) : IStateGraphNode;
