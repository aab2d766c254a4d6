/*
 * Sets the request priority of colour effect cue sounds to normal.
 */
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Fx.ColourEffects;

public static partial class ColourEffectSoundPriorities
{
    public static readonly SoundRequestPriority CueSound = SoundRequestPriority.Normal;
}
