using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Audio;

public abstract partial record SoundEffectClipShape;
