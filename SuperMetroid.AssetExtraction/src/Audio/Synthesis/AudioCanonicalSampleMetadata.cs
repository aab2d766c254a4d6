using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

public sealed partial record AudioCanonicalSampleMetadata(
    string Id,
    string WavFile,
    int SampleRate,
    int SampleCount,
    int? LoopSampleIndex) : IStateGraphNode;
