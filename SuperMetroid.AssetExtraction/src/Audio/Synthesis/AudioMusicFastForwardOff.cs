namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

/// <summary>
/// Adds no members of its own; only its type tells it apart from the on marker.
/// </summary>
public sealed partial record AudioMusicFastForwardOff : AudioMusicTrackInstructionMetadata
{
}
