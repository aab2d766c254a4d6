using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Audio;

public sealed partial record SoundEffectClipEntry(
    SoundEffectId Sound,
    SoundEffectClipPolicy Policy,
    SoundEffectClipShape Shape);
