using System.Collections.Generic;
using SuperMetroid.Core;
using SuperMetroid.Core.Audio;

namespace SuperMetroid.AssetExtraction.Audio;

/// <summary><see cref="AudioSoundEffectDefinition"/>'s play-time shape with each clip already decoded.</summary>
public abstract partial record InstalledSoundEffectShape : IStateGraphNode
{
    /// <summary>The play-time shape (a fresh loop count each call) for <see cref="SoundEffectClipEntry"/>.</summary>
    public abstract SoundEffectClipShape PlayedShape();

    /// <summary>
    /// Every <see cref="AudioClipFile"/> this shape draws from, in look-up order, for rooting
    /// extraction's decode pipeline under the shipped graph.
    /// </summary>
    public abstract IEnumerable<AudioClipFile> Clips();
}
