using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Map.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.Map;

/// <summary>
/// The map screen pages as installed: the world foreground, each area's world background and each
/// area's room frame, each page's cells placed in its own tile atlas.
/// </summary>
public sealed partial class MapScreenPresentation
{
    public const int Version = 1;

    /// <summary>Every page holds 32 x 32 cells.</summary>
    private const int PageCells = 1024;

    private readonly Dictionary<MapScreenPageId, BackgroundTile[]> pages;

    private MapScreenPresentation(Dictionary<MapScreenPageId, BackgroundTile[]> pages) => this.pages = pages;

    /// <summary>The cells of one page, row by row.</summary>
    public ReadOnlySpan<BackgroundTile> Page(MapScreenPageId page) =>
        pages.TryGetValue(Ensure.NotNull(page, nameof(page)), out var cells)
            ? cells
            : throw new KeyNotFoundException($"The map screens hold no page {page.Name}.");

    /// <summary>Reads map-screens.json; every page MapScreens lists must be there, with 1024 cells.</summary>
    public static MapScreenPresentation Load(Stream json)
    {
        var document = JsonAssetDocument.Read<MapScreenDocument>(json, ArtworkJson.Options, "map screens");
        if (document.Version != Version || document.Pages is null)
            throw new InvalidDataException($"Map screens require version {Version} and their pages.");
        Dictionary<MapScreenPageId, BackgroundTile[]> pages = [];
        foreach (var page in MapScreens.Pages())
        {
            if (!document.Pages.TryGetValue(page.Id.Name, out var cells) || cells is not { Length: PageCells })
                throw new InvalidDataException($"Map screen page {page.Id.Name} requires {PageCells} cells.");
            var rows = page.TileCount / page.TileColumns;
            pages.Add(page.Id, [.. cells.Select((cell, index) => cell.Placement(page.TileColumns, rows, $"Map screen page {page.Id.Name} cell {index}"))]);
        }
        return new(pages);
    }

    public static void Write(Stream json, MapScreenDocument document) =>
        Ensure.NotNull(json, nameof(json)).Write(JsonSerializer.SerializeToUtf8Bytes(
            Ensure.NotNull(document, nameof(document)), AssetExtractionJson.Info<MapScreenDocument>(ArtworkJson.Options)));
}
