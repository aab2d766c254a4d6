using SuperMetroid.Core;
using System.Text.Json.Serialization;

namespace SuperMetroid.Core.Audio;

/// <summary>
/// Pairs a clip entry with a music data set; only Entry is marked StateOwned.
/// </summary>
public sealed partial record SoundEffectSetClipEntry(
    [property: StateGraphArgument]
    MusicDataSet DataSet,
    [property: StateGraphArgument, StateGraph]
    SoundEffectClipEntry Entry);
