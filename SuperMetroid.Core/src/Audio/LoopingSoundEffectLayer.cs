namespace SuperMetroid.Core.Audio;

/// <summary>
/// Each layer has its own LoopStart, so layers in one clip may loop from different points.
/// </summary>
public sealed partial record LoopingSoundEffectLayer(AudioClipFile Clip, long LoopStart);
