using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Serialization;
using SuperMetroid.Core.Audio;

namespace SuperMetroid.AssetExtraction.Audio;

/// <summary>Loads the explicit clip tables, bytes, and optional notation installed with local audio.</summary>
/// <remarks>This catalog is the game shell's only source of retail music semantics; it can describe
/// every track reported by the ROM without presuming that every track identifier is playable.</remarks>
public static partial class InstalledAudioClips
{
    /// <summary>Fixed manifest filename written at the root of a portable game installation's Audio tree.</summary>
    public const string ManifestFileName = "audio-clips.json";

    /// <summary>
    /// Deterministic options for the public installed-audio-clip document.
    /// </summary>
    public static readonly JsonSerializerOptions JsonOptions = new() {
        PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
        WriteIndented = true,
        Converters = {
            new MusicDataSetJsonConverter(), new MusicTrackJsonConverter(), new LowHealthModeEffectJsonConverter(),
            new SoundEffectPriorityEffectJsonConverter()
        }
    };

    /// <summary>
    /// Options for the persisted installed-audio-clip data contract.
    /// Unlike <see cref="JsonOptions"/>, these options add the sound-effect identifier converter, respect
    /// nullable annotations, and use the installed-document metadata resolver.
    /// </summary>
    public static JsonSerializerOptions ManifestOptions { get; } = new(JsonOptions) {
        Converters = { new SoundEffectIdJsonConverter() }, RespectNullableAnnotations = true,
        TypeInfoResolver = InstalledDocumentElements.Resolver
    };

    /// <summary>Reads every available music and sound-effect clip described by a local manifest.</summary>
    /// <param name="audioDirectory">Local Audio directory containing the manifest and clip files.</param>
    /// <exception cref="FileNotFoundException">The manifest or a manifest-referenced clip is missing.</exception>
    /// <exception cref="InvalidDataException">The manifest is malformed or its bounded formats are inconsistent.</exception>
    public static InstalledClipAudioLibrary Load(string audioDirectory) {
        ArgumentException.ThrowIfNullOrWhiteSpace(audioDirectory);
        // The path is made absolute once, so error messages and the directory handed to
        // InstalledClipFiles name the same location even if the working directory changes later.
        string clips = Path.GetFullPath(audioDirectory);
        string path = Path.Combine(clips, ManifestFileName);
        if (!File.Exists(path)) throw new FileNotFoundException($"Audio clip manifest was not found at '{path}'.", path);

        // The bytes are read once and reused for the hash below, so the hash always covers exactly
        // the document that was parsed.
        byte[] manifestBytes = File.ReadAllBytes(path);
        AudioClipManifest? manifest = JsonSerializer.Deserialize(manifestBytes, AssetExtractionJson.Info<AudioClipManifest>(ManifestOptions));
        // A JSON document that is just the literal null deserializes to null rather than throwing.
        if (manifest is null) throw new InvalidDataException($"Audio clip manifest '{path}' deserialized to null.");
        // Only format 12 is accepted. Any other version is rejected rather than migrated.
        if (manifest.FormatVersion != 12) throw new InvalidDataException($"Audio clip manifest '{path}' uses format {manifest.FormatVersion}; expected {12}.");

        // Every music clip and every sound-effect clip is checked before the library is built, so
        // a bad clip fails Load instead of later playback.
        foreach (MusicClipEntry track in manifest.Music) InstalledClipFiles.ValidateFileSize(clips, track.Clip);
        foreach (AudioClipFile clip in manifest.SoundEffects.SelectMany(entry => entry.Shape.Clips())) InstalledClipFiles.ValidateFileSize(clips, clip);
        // The identity is the uppercase hex SHA-256 of the raw bytes, so whitespace-only edits
        // still change it.
        return new(manifest, Convert.ToHexString(SHA256.HashData(manifestBytes)), new InstalledClipFiles(clips, manifest.SampleRate));
    }

}
