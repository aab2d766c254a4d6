/*
 * Holds the Torizo character pages and hands out byte ranges from them. The constructor checks the
 * given page map against the eight sheet definitions. It needs exactly as many pages as there are
 * sheets, each with a byte length equal to its sheet's ByteCount. It then copies those pages into
 * its own dictionary. Later Characters calls look up a page and slice it, so upload tables such as
 * the look uploads can read tiles by page, start byte and count.
 */
using System.Collections.Generic;
using SuperMetroid.AssetExtraction.Rooms.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Bosses.Torizo;

public sealed partial class TorizoSwapArtwork : IStateGraphNode
{
    /// <summary>
    /// Set only in the constructor, with one entry per sheet in TorizoSwapArtworkDefinitions.All,
    /// keyed by that sheet's page.
    /// </summary>
    internal readonly Dictionary<TorizoTilePage, RoomCharacterAtlas> pages;
    internal TorizoSwapArtwork(IReadOnlyDictionary<TorizoTilePage, RoomCharacterAtlas> pages)
    {
        Ensure.NotNull(pages, nameof(pages));
        // The count must equal the eight sheets, and every sheet must be found below. Together
        // these leave room for no extra pages, since the eight sheet pages are distinct.
        if (pages.Count != TorizoSwapArtworkDefinitions.All.Length)
            throw new System.IO.InvalidDataException("Torizo instruction artwork requires every tile page.");
        // Later lookups read from this copy, not from the caller's dictionary object.
        this.pages = [];
        foreach (TorizoTileSheet sheet in TorizoSwapArtworkDefinitions.All)
        {
            // A missing page and a wrong size give the same error. For example, StatueCrumble must
            // hold exactly 0x100 = 256 bytes and ChozoDebris 0x400 = 1024.
            if (!pages.TryGetValue(sheet.Page, out RoomCharacterAtlas? atlas) ||
                atlas.Characters.Length != sheet.ByteCount)
                throw new System.IO.InvalidDataException(
                    $"Torizo instruction tile page {sheet.Page} is missing or has the wrong size.");
            this.pages.Add(sheet.Page, atlas);
        }
    }
    /// <summary>
    /// Returns count bytes starting at pageByte. For example, (StatueCrumble, 20, 10) gives bytes
    /// 20–29. ReadOnlyMemory.Slice throws ArgumentOutOfRangeException when the range runs past the
    /// page's length.
    /// </summary>
    internal System.ReadOnlyMemory<byte> Characters(
        TorizoTilePage page,
        int pageByte,
        int byteCount)
        => Page(page).Characters.Slice(pageByte, byteCount);
    private RoomCharacterAtlas Page(TorizoTilePage page)
    {
        // After construction every defined sheet page is present, so this throws only for a page
        // value outside TorizoSwapArtworkDefinitions.All.
        if (!pages.TryGetValue(page, out RoomCharacterAtlas? atlas))
            throw new System.ArgumentOutOfRangeException(nameof(page), page,
                "Undefined Torizo tile page.");
        return atlas;
    }
}

internal static partial class TorizoSwapArtworkDefinitions
{
    /// <summary>
    /// Each sheet pairs a page with its required byte length and an image file name. The sizes run
    /// from 0x40 (64 bytes) up to 0x600 (1536 bytes).
    /// </summary>
    internal static readonly TorizoTileSheet SharedDeath
        = new(TorizoTilePage.SharedDeath, 0x40, "torizo-shared-death-tiles.png");
    internal static readonly TorizoTileSheet StatueCrumble
        = new(TorizoTilePage.StatueCrumble, 0x100, "torizo-statue-crumble-tiles.png");
    internal static readonly TorizoTileSheet LeftAttack
        = new(TorizoTilePage.LeftAttack, 0x140, "torizo-left-attack-tiles.png");
    internal static readonly TorizoTileSheet RightAttack
        = new(TorizoTilePage.RightAttack, 0x140, "torizo-right-attack-tiles.png");
    internal static readonly TorizoTileSheet GoldenAwakening
        = new(TorizoTilePage.GoldenAwakening, 0x600, "golden-torizo-awakening-tiles.png");
    internal static readonly TorizoTileSheet GoldenLeftAttack
        = new(TorizoTilePage.GoldenLeftAttack, 0x40, "golden-torizo-left-attack-tiles.png");
    internal static readonly TorizoTileSheet GoldenRightAttack
        = new(TorizoTilePage.GoldenRightAttack, 0x40, "golden-torizo-right-attack-tiles.png");
    internal static readonly TorizoTileSheet ChozoDebris
        = new(TorizoTilePage.ChozoDebris, 0x400, "torizo-chozo-debris-tiles.png");
    /// <summary>
    /// The constructor walks this list in order, and its length of eight is the page count it
    /// requires.
    /// </summary>
    internal static readonly System.Collections.Immutable.ImmutableArray<TorizoTileSheet> All
        = [SharedDeath, StatueCrumble, LeftAttack, RightAttack, GoldenAwakening,
            GoldenLeftAttack, GoldenRightAttack, ChozoDebris];
}
