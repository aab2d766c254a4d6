using SuperMetroid.Core;

namespace SuperMetroid.Core.Audio;

/// <summary>
/// A one-shot sound effect: plays <see cref="Clip" /> and stays active for <see cref="ActiveFrames" /> frames.
/// </summary>
public sealed partial record OneShotSoundEffectClip(long ActiveFrames, AudioClipFile Clip) : SoundEffectClipShape;
