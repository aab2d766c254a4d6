using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Areas.Ceres.Artwork;

namespace SuperMetroid.AssetExtraction.Areas.Ceres;

/// <summary>
/// The installed Ceres warning overlays: one tilemap for each page of
/// <see cref="CeresEscapeOverlayPages.All"/>, keyed by the page's name and as many words long as
/// the page holds.
/// </summary>
public sealed partial class CeresEscapeOverlays : IStateGraphNode
{
    private readonly Dictionary<string, BackgroundTile[]> pages;

    private CeresEscapeOverlays(Dictionary<string, BackgroundTile[]> pages) => this.pages = pages;

    /// <summary>
    /// Throws InvalidDataException on another version, or where the pages are not exactly the
    /// warning pages, each with its own word count.
    /// </summary>
    internal static CeresEscapeOverlays Load(Stream json)
    {
        Ensure.NotNull(json);
        var document = JsonAssetDocument.Read<CeresEscapeOverlayTilemapDocument>(json, ArtworkJson.Options, "Ceres escape overlay");
        if (document.Version != CeresWarningGlyphDefinitions.Version)
            throw new InvalidDataException("Ceres escape overlays require the supported version.");
        if (document.Pages is null || document.Pages.Count != CeresEscapeOverlayPages.All.Length)
            throw new InvalidDataException("Ceres escape overlays must hold every warning page once.");
        var pages = new Dictionary<string, BackgroundTile[]>(System.StringComparer.Ordinal);
        foreach (CeresEscapeWarningPicture page in CeresEscapeOverlayPages.All)
        {
            if (!document.Pages.TryGetValue(page.Name, out BackgroundTile[]? tiles) || tiles is null ||
                tiles.Length != page.WordCount)
                throw new InvalidDataException($"Ceres escape overlay {page.Name} requires {page.WordCount} tiles.");
            pages.Add(page.Name, (BackgroundTile[])tiles.Clone());
        }
        return new CeresEscapeOverlays(pages);
    }

    /// <summary>Uses the same ArtworkJson options as Load so that written documents load back.</summary>
    internal static byte[] Write(CeresEscapeOverlayTilemapDocument document) =>
        JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<CeresEscapeOverlayTilemapDocument>(ArtworkJson.Options));

    /// <summary>The page's tiles, row after row; false for a page these overlays don't hold.</summary>
    internal bool TryResolve(CeresEscapeWarningPicture page, out System.ReadOnlyMemory<BackgroundTile> tiles)
    {
        if (pages.TryGetValue(page.Name, out BackgroundTile[]? held))
        {
            tiles = held;
            return true;
        }
        tiles = default;
        return false;
    }
}
