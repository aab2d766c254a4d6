namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

using SuperMetroid.Core;

[StateGraph]
internal readonly partial record struct PanVolumePair(int Base, int Next);
