namespace SuperMetroid.Core.Audio;

/// <summary>The sound effect that occupies the effect slot, and the frame it started at.</summary>
internal abstract partial record ClipLibraryPlayback(SoundEffectClipEntry Sound, long Start) : IStateGraphNode
{
}
