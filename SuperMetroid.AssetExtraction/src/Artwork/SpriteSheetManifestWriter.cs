/*
 * Turns an installed sheet document into UTF-8 JSON bytes, using the sprite sheet file's
 * serializer options.
 */
using System.Text.Json;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Artwork;

public static partial class SpriteSheetManifestWriter
{
    public static byte[] Write(InstalledSheetDocument document)
    {
        // Rejects a null document before serializing.
        Ensure.NotNull(document, nameof(document));
        return JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<InstalledSheetDocument>(SpriteSheetFile.Options));
    }
}
