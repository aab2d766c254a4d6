using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using SuperMetroid.Core;
using SuperMetroid.Core.Audio;

namespace SuperMetroid.AssetExtraction.Audio;

/// <summary>
/// How one extracted sound-effect set is installed into its data set and enacted on a played effect, the two alternatives being a
/// one-shot and a looping effect.
/// </summary>
[JsonPolymorphic(TypeDiscriminatorPropertyName = "shape")]
[JsonDerivedType(typeof(InstalledOneShotSoundEffect), "oneShot")]
[JsonDerivedType(typeof(InstalledLoopingSoundEffect), "looping")]
public abstract partial record InstalledSoundEffectShape
{
    /// <summary>The played-effect shape this installed set describes, the one-shot or the looping effect its alternative corresponds to.</summary>
    /// <returns>The played-effect shape the installed set enacts.</returns>
    public abstract SoundEffectClipShape PlayedShape();

    /// <summary>Every audio clip file the installed set owns for the installer to write, in its own order.</summary>
    /// <returns>The audio clip files of the set.</returns>
    public abstract IEnumerable<AudioClipFile> Clips();
}
