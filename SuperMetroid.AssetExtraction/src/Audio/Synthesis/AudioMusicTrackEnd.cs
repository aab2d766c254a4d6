namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

/// <summary>
/// Carries no data, so it serializes as only its discriminator, "end".
/// </summary>
public sealed partial record AudioMusicTrackEnd : AudioMusicTrackInstructionMetadata;
