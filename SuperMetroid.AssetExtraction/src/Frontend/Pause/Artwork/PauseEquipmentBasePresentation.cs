/*
 * Holds the equipment screen's installed 32-by-32 background page. It is loaded from JSON after
 * its version and cell count are checked, and it hands out copies for the caller to draw into.
 */
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;

/// <summary>The equipment screen's background page as installed (pause-equipment-base.json).</summary>
public sealed partial class PauseEquipmentBasePresentation
{
    public const int Version = 1;

    /// <summary>32 x 32 cells.</summary>
    public const int CellCount = 1024;

    private readonly BackgroundTile[] tiles;

    /// <summary>
    /// Private, so every instance comes from Load and holds exactly CellCount tiles.
    /// </summary>
    private PauseEquipmentBasePresentation(BackgroundTile[] tiles) => this.tiles = tiles;

    /// <summary>A fresh copy of the page, for the caller to draw the inventory into.</summary>
    public BackgroundTile[] CreateTilemap() => [.. tiles];

    public static PauseEquipmentBasePresentation Load(Stream json)
    {
        var document = JsonAssetDocument.Read<PauseEquipmentBaseDocument>(json, ArtworkJson.Options, "pause equipment base");
        // A null cell array, or one of any length other than 1024, is refused before compiling.
        if (document.Version != Version || document.Cells is not { Length: CellCount })
            throw new InvalidDataException($"Pause equipment base requires version {Version} and {CellCount} cells.");
        // The cells are compiled to tiles once, and CreateTilemap copies the result on each call.
        return new(PauseTileGrid.Compile(document.Cells, "equipment base"));
    }

    public static void Write(Stream json, PauseEquipmentBaseDocument document) =>
        Ensure.NotNull(json, nameof(json)).Write(JsonSerializer.SerializeToUtf8Bytes(
            Ensure.NotNull(document, nameof(document)), AssetExtractionJson.Info<PauseEquipmentBaseDocument>(ArtworkJson.Options)));
}
