namespace SuperMetroid.Core.Audio;

/// <summary>
/// An audio clip file and its length in frames.
/// </summary>
public sealed partial record class AudioClipFile(string Path, long Frames);
