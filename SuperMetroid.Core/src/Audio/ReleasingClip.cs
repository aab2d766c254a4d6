using SuperMetroid.Core;

namespace SuperMetroid.Core.Audio;

/// <summary>
/// A clip playing out its release phase: the clip, its optional loop start, its start and what remains.
/// </summary>
internal sealed partial record ReleasingClip(
    AudioClipFile Clip,
    long? LoopStart,
    long Start,
    int Remaining);
