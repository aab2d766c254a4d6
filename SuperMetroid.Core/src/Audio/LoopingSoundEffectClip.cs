namespace SuperMetroid.Core.Audio;

/// <summary>
/// A sound effect shape built from layers; nothing here rejects an empty layer list.
/// </summary>
public sealed partial record LoopingSoundEffectClip(IReadOnlyList<LoopingSoundEffectLayer> Layers)
    : SoundEffectClipShape;
