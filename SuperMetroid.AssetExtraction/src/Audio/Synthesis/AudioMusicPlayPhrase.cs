using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

public sealed partial record AudioMusicPlayPhrase(string Phrase) : AudioMusicTrackInstructionMetadata, IStateGraphNode;
