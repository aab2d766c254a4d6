namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

using SuperMetroid.Core;

[StateGraph]
public readonly partial record struct PcmLoopEntry(ManagedPcmSample Sample, int Cursor);
