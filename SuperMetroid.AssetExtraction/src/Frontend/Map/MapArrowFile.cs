using System.Text.Json;
using System.Text.Json.Serialization;
using SuperMetroid.AssetExtraction;
using SuperMetroid.AssetExtraction.Frontend.Map.Artwork;
using SuperMetroid.Core.Frontend.Map;
using SuperMetroid.Core.Frontend.Map.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Map;

/// <summary>
/// Serializes explicit Left/Right/Up/Down arrow placements.
/// </summary>
public static partial class MapArrowFile
{
    /// <summary>
    /// Parses JSON and orders explicit arrows by shared direction identity.
    /// </summary>
    /// <param name="json">Input stream.</param>
    /// <remarks>
    /// Every file declares schema version 2 and all four directions. Each
    /// arrow needs a screen position with X in 0..255 and Y in 0..223;
    /// invalid JSON, missing or out-of-range input is rejected.
    /// </remarks>
    public static MapArrowPresentation Read(Stream json)
    {
        MapArrowDocument? document;
        try
        {
            document = JsonAssetDocument.Read<MapArrowDocument>(json, ArtworkJson.Options);
        }
        catch (JsonException exception)
        {
            // Syntax errors and content errors both surface as InvalidDataException, so callers
            // catch one type.
            throw new InvalidDataException("Invalid map arrow JSON.", exception);
        }

        // Together with the per-direction lookups below, an equal count means the file holds
        // exactly the four direction keys and nothing else.
        if (document.Version != 2 ||
            document.Arrows is null ||
            document.Arrows.Count != MapScrollControls.Directions.Length)
        {
            throw new InvalidDataException(
                "Map arrows require version 2 and Left/Right/Up/Down definitions.");
        }

        // Arguments are positional, so this order must match the presentation's Left, Right, Up,
        // Down parameters.
        return new MapArrowPresentation(
            Arrow(MapScrollDirection.Left),
            Arrow(MapScrollDirection.Right),
            Arrow(MapScrollDirection.Up),
            Arrow(MapScrollDirection.Down));

        MapArrowVisual Arrow(MapScrollDirection direction)
        {
            string name = MapScrollDirectionKeys.Installed.Of(direction);
            // An explicit JSON null for a direction is rejected like a missing key. Bounds are
            // inclusive, so X=255 and Y=223 pass.
            if (!document.Arrows.TryGetValue(name, out MapArrowEntry? entry) ||
                entry is null ||
                entry.X is < 0 or > 255 ||
                entry.Y is < 0 or > 223)
            {
                throw new InvalidDataException(
                    $"Map arrow {name} requires screen X=0..255/Y=0..223.");
            }

            return new MapArrowVisual(entry.Position);
        }
    }

    /// <summary>
    /// Writes the document to the stream as UTF-8 JSON.
    /// </summary>
    public static void Write(Stream json, MapArrowDocument document) =>
        json.Write(JsonSerializer.SerializeToUtf8Bytes(
            document, AssetExtractionJson.Info<MapArrowDocument>(ArtworkJson.Options)));
}
