namespace SuperMetroid.AssetExtraction.Frontend.Intro;

using System.IO;
using Artwork;
using SuperMetroid.AssetExtraction.Artwork;
using Core;
using Core.Frontend.Intro;
using Rooms;

/// <summary>Builds the opening-narration picture sheet: the first card, the final line and one frame per letter, in 2bpp colours.</summary>
internal static partial class IntroNarrationPictureSheetComposer
{
    /// <summary>The edge of one eight-pixel character.</summary>
    private const int CharacterPixels = 8;

    /// <summary>The 2bpp storage of one eight-pixel character, in bytes.</summary>
    private const int CharacterBytes = 16;

    /// <summary>The frame name of the first narration card.</summary>
    private const string FirstCard = "first-card";

    /// <summary>The frame name of the final narration line.</summary>
    private const string FinalLine = "final-line";

    /// <summary>Every narration character, in roster order.</summary>
    private const string Characters = " ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789.,'!";

    /// <summary>The bytes of the narration font the sheet draws from.</summary>
    private const int FontBytes = 2304;

    /// <summary>The character cells in one row of the sheet.</summary>
    private const int CellsPerRow = 32;

    /// <summary>The tiles of the final narration line.</summary>
    private const int FinalLineTiles = 128;

    /// <summary>The character that serves as the blank.</summary>
    private const int BlankCharacter = 41;

    /// <summary>The first Japanese character of the font.</summary>
    private const int JapaneseFirstCharacter = 48;

    /// <summary>The number of Japanese characters of the font.</summary>
    private const int JapaneseCharacterCount = 96;

    /// <summary>Every reachable character, in roster order.</summary>
    internal static IEnumerable<char> Letters => Characters.Where(static letter => letter is not ' ');

    /// <summary>Every character-graphics image of the composed sheet, in sheet order.</summary>
    internal static IEnumerable<string> FrameNames => [
        FirstCard,
        FinalLine,
        ..Letters.Select(IntroNarrationPictures.Letter)
    ];

    /// <summary>Packs the narration graphics of <paramref name="intro"/> into one character-graphics image.</summary>
    internal static ComposedSpriteSheet Compose(ImportIntroCinematicArtwork intro, IntroFontCharacters font)
    {
        Ensure.NotNull(intro);
        // 2304 bytes hold 144 sixteen-byte characters, and the slice throws if the font is
        // shorter.
        var rawFont = (Ensure.NotNull(font).Characters).Span[..FontBytes].ToArray();
        // The first card draws from the raw font, while the final line and the letters draw from
        // the copy with the Japanese characters blanked.
        var blankedFont = Blanked(rawFont);
        var colours = intro.Palette.BackgroundColours.AsSpan().ToArray();
        var width = CellsPerRow;
        var inkStrips = FinalLineTiles / width;
        var glyphLetters = Letters.ToArray();
        // The first card's 1024 tiles fill rows 0-31 and the final line's 128 tiles fill rows
        // 32-35, so letters start at row 36.
        var glyphTop = width + inkStrips;
        // This rounds up: 40 letters need (40 + 31) / 32 = 2 rows, giving a 256 by 304 pixel
        // canvas.
        var glyphStrips = (glyphLetters.Length + width - 1) / width;
        var canvas = new RoomTileCanvas(new(width * CharacterPixels, (glyphTop + glyphStrips) * CharacterPixels));
        // Frame names compare ordinally, and Add throws if two letters share a frame name.
        Dictionary<string, SpriteSheetFrameDocument> frames = new(StringComparer.Ordinal)
        {
            [FirstCard] = PaintRect(canvas, 0, 0, width, intro.InitialNarrationTilemap.Span[..1024], rawFont, colours),
            [FinalLine] = PaintRect(canvas, 0, width, width, intro.FinalLine.Tiles.Span[..128], blankedFont, colours)
        };
        for (var index = 0; index < glyphLetters.Length; index++)
        {
            BackgroundTile aim = IntroNarrationGlyphTiles.CompileGlyph(glyphLetters[index]) with { ColourVariant = 0 };
            // Each letter is painted alone as a one-cell rectangle; for example, index 32 lands at
            // column 0, row 37.
            frames.Add(IntroNarrationPictures.Letter(glyphLetters[index]), PaintRect(canvas,
                index % width, glyphTop + index / width, 1, new ReadOnlySpan<BackgroundTile>(in aim), blankedFont, colours));
        }
        var source = canvas.ToSheet(colours, frames, SpriteImageColours.TwoBppBackground);

        // This copies the manifest so that assigning Shades leaves the manifest of source
        // unchanged.
        var manifest = source.Manifest with { };
        IReadOnlyList<SheetShade> overlap = IntroSheetShades.Scene(colours);
        IReadOnlyList<SheetShade> bright = IntroSheetShades.Glow(colours);
        // Scene shades come first and glow shades after, in their own order.
        var shades = new SheetShade[overlap.Count + bright.Count];
        var shadeCount = 0;
        foreach (SheetShade shade in overlap)
        {
            shades[shadeCount] = shade;
            shadeCount++;
        }
        foreach (SheetShade shade in bright)
        {
            shades[shadeCount] = shade;
            shadeCount++;
        }
        manifest = manifest with { Shades = SheetShade.Documents([.. shades]) };
        return source with { Manifest = manifest };
    }

    /// <summary>Replaces every Japanese character of a raw opening-narration font with a blank.</summary>
    private static byte[] Blanked(byte[] font)
    {
        var result = (byte[])font.Clone();
        // The blank is read from the unmodified font; at 41 * 16 = 656 it lies before the Japanese
        // range anyway.
        ReadOnlySpan<byte> blank = new(font, BlankCharacter * CharacterBytes, CharacterBytes);
        // Japanese characters start at 48 * 16 = 768, and 96 of them end at exactly byte 2304.
        const int japanese = JapaneseFirstCharacter * CharacterBytes;
        const int japaneseCharacters = JapaneseCharacterCount;
        for (var offset = 0; offset < japaneseCharacters * CharacterBytes; offset += CharacterBytes)
        {
            // This reports the offset of the first character that would run past the font's end.
            if (japanese + offset + CharacterBytes > result.Length)
                throw new InvalidDataException($"The narration font ends before the Japanese glyph at byte {japanese + offset} it blanks.");
            blank.CopyTo(result.AsSpan(japanese + offset));
        }
        return result;
    }

    /// <summary>
    /// Paints <paramref name="tiles"/> row by row, <paramref name="width"/> cells to a row, from the
    /// given cell, through the 2bpp font, and frames the painted rectangle.
    /// </summary>
    private static SpriteSheetFrameDocument PaintRect(RoomTileCanvas canvas, int left, int top, int width, ReadOnlySpan<BackgroundTile> tiles, byte[] font, Core.Assets.RgbColor[] colours)
    {
        var coloured = ImageColourGroupPainting.None;
        for (var index = 0; index < tiles.Length; index++)
        {
            var tile = tiles[index];
            // The slice throws for a character past the font.
            coloured = ImageColourGroupPainting.Union(coloured, canvas.PaintTwoBppTile((left + index % width) * CharacterPixels, (top + index / width) * CharacterPixels, tile,
                font.AsSpan(tile.Tile * CharacterBytes, CharacterBytes), colours));
        }
        var rows = (tiles.Length + width - 1) / width;
        return new SpriteSheetFrameDocument
        {
            Corner = new Core.Spatial.Position16<Core.Spatial.ImagePixels>(checked((ushort)(left * CharacterPixels)), checked((ushort)(top * CharacterPixels))),
            Size = new Core.Spatial.Extent16<Core.Spatial.ImagePixels>(checked((ushort)(width * CharacterPixels)), checked((ushort)(rows * CharacterPixels))),
            Origin = default,
            ColourGroups = coloured,
        };
    }
}
