using System.Collections.Generic;
using SuperMetroid.AssetExtraction.Assets;
using SuperMetroid.AssetExtraction.Rooms.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Areas.Ceres.Artwork;

/// <summary>
/// Holds exactly one atlas for each page in CeresEscapeTileArtworkDefinitions.All, and each atlas
/// has that page's exact size.
/// </summary>
public sealed partial class CeresEscapeTileArtwork : IStateGraphNode
{
    internal readonly Dictionary<TileSheetDefinition, RoomCharacterAtlas> pages;

    internal CeresEscapeTileArtwork(IReadOnlyDictionary<TileSheetDefinition, RoomCharacterAtlas> pages)
    {
        Ensure.NotNull(pages, nameof(pages));
        // With the per-page lookup below, this count check rules out extra keys.
        if (pages.Count != CeresEscapeTileArtworkDefinitions.All.Length)
            throw new System.IO.InvalidDataException("Ceres escape artwork requires every tile page.");
        this.pages = [];
        foreach (TileSheetDefinition page in CeresEscapeTileArtworkDefinitions.All)
        {
            if (!pages.TryGetValue(page, out RoomCharacterAtlas? atlas) ||
                atlas.Characters.Length != page.ByteCount)
                throw new System.IO.InvalidDataException(
                    $"Ceres escape tile page {page.FileName} is missing or has the wrong size.");
            this.pages.Add(page, atlas);
        }
    }

    /// <summary>
    /// The bytes <paramref name="pageByte"/> to <paramref name="pageByte"/> +
    /// <paramref name="byteCount"/> of a page, sharing the atlas's memory; false where the page is
    /// not one of these or the range passes its end.
    /// </summary>
    internal bool TryResolve(TileSheetDefinition page, int pageByte, int byteCount, out System.ReadOnlyMemory<byte> characters)
    {
        if (pages.TryGetValue(page, out RoomCharacterAtlas? atlas) && pageByte >= 0 && byteCount >= 0 &&
            pageByte + byteCount <= atlas.Characters.Length)
        {
            characters = atlas.Characters.Slice(pageByte, byteCount);
            return true;
        }
        characters = default;
        return false;
    }
}
