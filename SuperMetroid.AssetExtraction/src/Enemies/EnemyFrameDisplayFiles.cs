/*
 * Writes and reads the enemy display-binding JSON file. Extract serializes a document stamped with
 * Revision, whose two maps come from Identity over the ordinary and extended frame definitions.
 * Load parses a stream, rejects any other version, and turns both maps into installed displays.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.AssetExtraction.World.Artwork;

namespace SuperMetroid.AssetExtraction.Enemies;

internal static partial class EnemyFrameDisplayFiles
{
    internal const string FileName = "enemy-frame-displays.json";
    internal const int Revision = 2;

    /// <summary>
    /// Extract and Load share these options; Disallow makes a read fail on JSON properties the
    /// record does not declare.
    /// </summary>
    private static readonly JsonSerializerOptions Options = new()
    {
        PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
        UnmappedMemberHandling = JsonUnmappedMemberHandling.Disallow,
        WriteIndented = true
    };

    internal static byte[] Extract() =>
        JsonSerializer.SerializeToUtf8Bytes(new EnemyFrameDisplayDocument
        {
            Version = Revision,
            DisplayFrames = EnemyFrameBindingRules.Identity(EnemySpritemapDefinitions.Frames),
            MultipartDisplayFrames = EnemyFrameBindingRules.Identity(EnemyExtendedFrameDefinitions.Frames)
        }, AssetExtractionJson.Info<EnemyFrameDisplayDocument>(Options));

    internal static InstalledEnemyFrameDisplays Load(Stream json)
    {
        Ensure.NotNull(json);
        var document = JsonAssetDocument.Read<EnemyFrameDisplayDocument>(json, Options, "enemy display bindings");
        // Only an exact match passes, so a file stamped with any other version fails instead of
        // loading.
        if (document.Version != Revision)
            throw new InvalidDataException($"Enemy display bindings require revision {Revision}.");
        return new InstalledEnemyFrameDisplays(
            EnemyFrameBindingRules.Ordinary(document.DisplayFrames),
            EnemyFrameBindingRules.Extended(document.MultipartDisplayFrames));
    }
}
