using System.Collections.Immutable;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

/// <summary>Immutable sound programs and libraries supplied by the cartridge.</summary>
public readonly partial record struct SoundDefinitionMetadata(
    IReadOnlyList<AudioSoundProgramMetadata> Programs,
    IReadOnlyList<AudioSoundLibraryMetadata> Libraries);
