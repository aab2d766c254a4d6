using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Audio;

/// <summary>Section 7.2.0a live-engineering sound request.</summary>
public readonly record struct SoundRequest(
    [property: StateArgument]
    SoundEffectId SoundEffect,
    [property: StateArgument]
    SoundRequestPriority Priority);
