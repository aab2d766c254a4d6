namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

/// <summary>
/// Adds no members of its own; only its type tells it apart from the off marker.
/// </summary>
public sealed partial record AudioMusicFastForwardOn : AudioMusicTrackInstructionMetadata
{
}
