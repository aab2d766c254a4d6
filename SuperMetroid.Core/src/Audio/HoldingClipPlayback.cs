namespace SuperMetroid.Core.Audio;

/// <summary>
/// Adds no members, so only its type sets it apart from other library playbacks.
/// </summary>
internal sealed partial record HoldingClipPlayback(SoundEffectClipEntry Sound, long Start)
    : ClipLibraryPlayback(Sound, Start);
