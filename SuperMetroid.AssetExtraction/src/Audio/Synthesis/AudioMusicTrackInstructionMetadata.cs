using System.Text.Json.Serialization;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

/// <summary>
/// JSON field "operation" names each step's kind; a new step type must be registered here to
/// serialize.
/// </summary>
[
     JsonDerivedType(typeof(AudioMusicPlayPhrase), "playPhrase"),
     JsonDerivedType(typeof(AudioMusicFastForwardOn), "fastForwardOn"),
     JsonDerivedType(typeof(AudioMusicFastForwardOff), "fastForwardOff"),
     JsonDerivedType(typeof(AudioMusicRepeat), "repeat"),
     JsonDerivedType(typeof(AudioMusicTrackEnd), "end"),
     JsonPolymorphic(TypeDiscriminatorPropertyName = "operation")
]
public abstract partial record AudioMusicTrackInstructionMetadata;
