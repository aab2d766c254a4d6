using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Audio;

[StateGraph]
internal sealed partial record EndedClipPlayback(SoundEffectClipEntry Sound, long Start) : ClipLibraryPlayback(Sound, Start);
