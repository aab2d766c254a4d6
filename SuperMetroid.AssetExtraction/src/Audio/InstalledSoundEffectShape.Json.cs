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
public abstract partial record InstalledSoundEffectShape;
