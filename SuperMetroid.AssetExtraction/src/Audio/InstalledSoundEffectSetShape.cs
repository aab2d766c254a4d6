using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Serialization;
using SuperMetroid.Core;
using SuperMetroid.Core.Audio;

namespace SuperMetroid.AssetExtraction.Audio;

/// <summary>
/// One sound-effect set's complete installed shape, together with the data set it was installed into.
/// </summary>
/// <param name="DataSet">The SPC audio data set the set's bytes were installed into.</param>
/// <param name="Shape">The installed shape as the engine enacts it.</param>
public sealed partial record InstalledSoundEffectSetShape(MusicDataSet DataSet, InstalledSoundEffectShape Shape);
