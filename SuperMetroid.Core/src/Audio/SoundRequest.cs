using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Audio;

/// <summary>Section 7.2.0a live-engineering sound request.</summary>
public readonly partial record struct SoundRequest(
    [property: StateGraphArgument]
    SoundEffectId SoundEffect,
    [property: StateGraphArgument]
    SoundRequestPriority Priority);
