/*
 * Record serialized to JSON as an audio manifest, holding format version, sample rate, initial
 * beat, music entries and sound effects; JsonPropertyOrder fixes their written order.
 */
using System.Text.Json.Serialization;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Audio;

public sealed partial record AudioClipManifest(
    [property: JsonPropertyOrder(0)]
    int FormatVersion,
    [property: JsonPropertyOrder(1)]
    int SampleRate,
    [property: JsonPropertyOrder(2)]
    BeatLength InitialBeat,
    [property: JsonPropertyOrder(3)]
    IReadOnlyList<MusicClipEntry> Music,
    [property: JsonPropertyOrder(4)]
    IReadOnlyList<InstalledSoundEffectClip> SoundEffects)
{
    /// <summary>
    /// Constant exposed alongside the record; this record never checks FormatVersion against it.
    /// </summary>
    public const int CurrentFormatVersion = 12;
}
