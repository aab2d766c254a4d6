namespace SuperMetroid.AssetExtraction.Frontend.Ending;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Map;
using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Ending.Artwork;
using SuperMetroid.Core.Spatial;

/// <summary>
/// Draws the ending's credits and their pictures — the reel's lines and the story's pages — as the room
/// frontend draws its written areas. The pages are character screens, laid out exactly as their data
/// tells them, on the room's own kind of canvas.
/// </summary>
internal static partial class EndingPictureSheetComposer
{
    private const int CharacterPixels = 8;
    private const int ScreenCells = 32;
    private static readonly Extent16<ImagePixels> ScreenSize;
    private const int ExplosionRowsAboveScreen = 1;
    private const int CharacterNumbers = 1024;
    private const int LargeGlyphShelves = 2;

    private sealed record Glyph(string Name, BackgroundTile[] Words);

    /// <summary>
    /// How a picture sheet is composed, the frame names its records are matched by, and the scenery its
    /// shades are taken for.
    /// </summary>
    private sealed record PictureSheet(
        Func<ScreenTileSources, ComposedSpriteSheet> Compose,
        Func<IEnumerable<string>> Frames,
        EndingScenery[] Scenery);

    /// <summary>
    /// A set of 8×8 character pictures read as the ending draws them: each is loaded where the ending
    /// loads it, so a tile reads what it holds and a tile no load reaches shows nothing.
    /// </summary>
    private sealed partial class Characters(int bytes) : IStateGraphNode
    {
        private readonly byte[] data = new byte[CharacterNumbers * bytes];
        private readonly bool[] loaded = new bool[CharacterNumbers];

        internal void Load(int first, ReadOnlySpan<byte> characters)
        {
            // Integer division drops a trailing partial character, and the count stops at the last
            // of the 1024 slots. For example, 4100 bytes of 16-byte characters load 256 characters
            // and drop the last 4 bytes.
            int count = Math.Min(characters.Length / bytes, CharacterNumbers - first);
            characters[..(count * bytes)].CopyTo(data.AsSpan(first * bytes));
            // Only the slots this load reached are marked, so Paint can tell a loaded character
            // from one left at its zero bytes.
            loaded.AsSpan(first, count).Fill(true);
        }

        internal Characters Copy()
        {
            // The copy gets its own arrays, so loading into it leaves this set unchanged.
            Characters copy = new(bytes);
            data.CopyTo(copy.data, 0);
            loaded.CopyTo(copy.loaded, 0);
            return copy;
        }

        /// <summary>
        /// Paints the character a word names where the word puts it, as the room's other pictures go — its
        /// half flips and all — and leaves a tile holding nothing as it was.
        /// </summary>
        internal void Paint(RoomTileCanvas canvas, int left, int top, BackgroundTile word, RgbColor[] colours)
        {
            // An unloaded character is skipped entirely rather than painted as zero pixels, so
            // whatever the canvas already holds there stays.
            if (!this.loaded[word.Tile])
            {
                return;
            }

            ReadOnlySpan<byte> pixels = this.data.AsSpan(word.Tile * bytes, bytes);
            // Sixteen bytes to an 8×8 character is two bits a pixel (64 × 2 = 128 bits). Any other
            // size goes through the ordinary tile painter.
            if (bytes == 16)
            {
                canvas.PaintTwoBppTile(left, top, word, pixels, colours);
            }
            else
            {
                canvas.PaintTile(left, top, word, pixels, colours);
            }
        }
    }

    /// <summary>
    /// The colours a page strikes: the first 128 of the ending palette it names.
    /// </summary>
    private static RgbColor[] Colours(ScreenTileSources sources, EndingPaletteId palette)
    {
        ReadOnlySpan<RgbColor> rows = ScreenPaletteColours.EndingColours(sources.EndingPalettes, palette);
        // The slice throws when the palette has fewer than 128 colours, so a short palette fails
        // here rather than painting with missing entries.
        return rows[..128].ToArray();
    }

    /// <summary>
    /// The blank glyph the blanking characters load is a pixelless one, which is why it draws nothing;
    /// were it not, the ending's own pages would be writing over their pictures.
    /// </summary>
    private static void RequireBlank(ReadOnlySpan<byte> font)
    {
        // Any nonzero byte in these 32 rejects the whole font, before any page is drawn with it.
        if (font.Slice(4064, 32).ContainsAnyExcept((byte)0))
        {
            throw new InvalidDataException("The ending font's blank glyph shows pixels; the ending's pages leave it unpictured.");
        }
    }

    /// <summary>
    /// Everything the ending writes, gathered by style: both text styles' whole alphabets, a large letter
    /// as its two halves, then the percentage digits and sign, each its top and bottom tiles.
    /// </summary>
    private static IEnumerable<Glyph> Glyphs()
    {
        foreach (EndingTextStyle style in new[] { EndingTextStyle.PercentageSmall, EndingTextStyle.FinalLarge })
        {
            for (char letter = 'A'; letter <= 'Z'; letter++)
            {
                // A large letter is two words, the flag choosing its second half. A small letter
                // is a single word.
                yield return new(
                    EndingPictureNames.Glyph(style, letter),
                    EndingTextPresentation.IsLarge(style)
                        ? [EndingTextGlyphs.CompileGlyph(letter, style, false), EndingTextGlyphs.CompileGlyph(letter, style, true)]
                        : [EndingTextGlyphs.CompileGlyph(letter, style, false)]);
            }
        }

        for (int digit = 0; digit < 10; digit++)
        {
            yield return new(
                EndingPictureNames.PercentDigit(digit),
                [PercentDigitTile(EndingPercentageGlyphDefinitions.DigitTop, digit), PercentDigitTile(EndingPercentageGlyphDefinitions.DigitBottom, digit)]);
        }

        yield return new(
            "PercentSign",
            [EndingPercentageGlyphDefinitions.PercentTop, EndingPercentageGlyphDefinitions.PercentBottom]);
    }

    /// <summary>
    /// A reel line's rows as the compose reads them, the readable ones at their captured bytes.
    /// </summary>
    private static BackgroundTile[][] RowsOf(CreditsPresentation credits, CreditsRollLine line)
    {
        // The line's top and height become row counts, and each row is copied out so the glyph
        // rows do not share the credits' storage.
        int first = CreditsPresentation.RowsOf(line.Top);
        BackgroundTile[][] rows = new BackgroundTile[CreditsPresentation.RowsOf(line.Height)][];
        for (int row = 0; row < rows.Length; row++)
        {
            rows[row] = credits.GetRow(first + row).ToArray();
        }

        return rows;
    }

    /// <summary>
    /// Samus wavering over her wreckage — a character screen: the ending loads the transformation's
    /// characters and paints each tile of its map through them, in the post-credits colours.
    /// </summary>
    private static ComposedSpriteSheet ComposeWavySamus(ScreenTileSources sources)
    {
        ImportEndingObjectArtwork object_ = sources.EndingObjects;
        // Sixteen bytes a character sends every tile of this screen down the two-bits-a-pixel
        // path.
        Characters characters = new(16);
        // Only the transformation's 256 bytes, characters 0 to 15, are loaded, so a map word naming
        // a higher character draws nothing. The slice throws if the transformation holds fewer.
        characters.Load(0, object_.TransformationCharacters.Characters.Span[..256]);
        RoomTileCanvas canvas = new(ScreenSize);
        RgbColor[] colours = Colours(sources, EndingPaletteId.PostCredits);
        PaintMap(canvas, 0, object_.TransformationMap.Tiles.Span, characters, colours);
        return canvas.ToSheet(
            colours,
            new Dictionary<string, SpriteSheetFrameDocument>(StringComparer.Ordinal)
            {
                ["WavySamus"] = WrittenPictureSheetComposer.Frame(canvas, 0, ScreenCells, SpriteImageColours.TwoBppBackground),
            },
            SpriteImageColours.TwoBppBackground);
    }

    /// <summary>
    /// The planet's explosion pictures — character screens one above another, each fragment's map painted
    /// through the explosion's characters in the explosion colours.
    /// </summary>
    private static ComposedSpriteSheet ComposeExplosionPictures(ScreenTileSources sources)
    {
        ImportEndingObjectArtwork objects = sources.EndingObjects;
        Characters characters = new(32);
        characters.Load(0, objects.Explosion.Characters.Span);
        IReadOnlyList<EndingExplosionPicture> pictures = EndingObjectArtworkFormat.ExplosionPictures;
        RoomTileCanvas canvas = new(new Extent16<ImagePixels>(ScreenSize.X, (ushort)(ScreenSize.Y * pictures.Count)));
        RgbColor[] colours = Colours(sources, EndingPaletteId.Explosion);
        Dictionary<string, SpriteSheetFrameDocument> frames = new(StringComparer.Ordinal);
        for (int index = 0; index < pictures.Count; index++)
        {
            PaintMap(canvas, index * ScreenSize.Y, objects.Fragment(pictures[index]).Tiles.Span, characters, colours);
            frames.Add(EndingPictureNames.ExplosionPicture(pictures[index]),
                WrittenPictureSheetComposer.Frame(canvas, index * ScreenCells, ScreenCells, SpriteImageColours.Background));
        }
        return canvas.ToSheet(colours, frames, SpriteImageColours.Background);
    }

    /// <summary>
    /// The credits reel's lines, one under another: each line's rows of the credits tilemap painted
    /// through the ending font, in the credits colours. A line with no role is the roll's blank filler
    /// and keeps an empty picture of its height.
    /// </summary>
    private static ComposedSpriteSheet ComposeCreditsRows(ScreenTileSources sources)
    {
        ImportAreaMapPresentation maps = sources.Maps;
        ReadOnlySpan<byte> font = maps.EndingFont.Characters.Span;
        RequireBlank(font);
        Characters characters = new(32);
        characters.Load(EndingTextLayerDefinitions.FontFirstCharacter, font[..EndingFontCharacters.FontBytes]);
        IReadOnlyList<CreditsRollLine> lines = CreditsRollLines.Lines;
        RoomTileCanvas canvas = new(new Extent16<ImagePixels>(ScreenSize.X,
            lines.Sum(line => CreditsPresentation.RowsOf(line.Height)) * CharacterPixels));
        RgbColor[] colours = Colours(sources, EndingPaletteId.Credits);
        Dictionary<string, SpriteSheetFrameDocument> frames = new(StringComparer.Ordinal);
        int top = 0;
        foreach (CreditsRollLine line in lines)
        {
            int rows = CreditsPresentation.RowsOf(line.Height);
            if (line.Role.Role.Length > 0)
            {
                PaintRows(canvas, top, RowsOf(maps.StaffCredits, line), characters, colours);
            }

            frames.Add(line.Picture, WrittenPictureSheetComposer.Frame(canvas, top, rows, SpriteImageColours.Background));
            top += rows;
        }

        return canvas.ToSheet(colours, frames, SpriteImageColours.Background);
    }

    /// <summary>
    /// The post-credits pictures: the waiting backdrop and the logo, each a character screen; then the
    /// text panels, painted through the ending font and the subtitle's characters after it; then every
    /// glyph the typewriter writes, a screen's width of them to a shelf two rows tall. All take the
    /// post-credits colours.
    /// </summary>
    private static ComposedSpriteSheet ComposePostCreditsPictures(ScreenTileSources sources)
    {
        ImportEndingObjectArtwork objects = sources.EndingObjects;
        ImportAreaMapPresentation maps = sources.Maps;
        EndingTextPresentation text = maps.EndingTextPresentation;
        ReadOnlySpan<byte> font = maps.EndingFont.Characters.Span;
        RequireBlank(font);
        (string Name, BackgroundTile[] Words)[] panels =
        [
            (EndingPictureNames.ResultPanel, text.ResultPanel.ToArray()),
            (EndingPictureNames.CopyrightPanel, text.CopyrightPanel.ToArray()),
            (EndingPictureNames.JapaneseSubtitle, text.JapaneseSubtitle.ToArray()),
        ];
        Glyph[] glyphs = [.. Glyphs()];
        int glyphRows = (glyphs.Length + ScreenCells - 1) / ScreenCells * LargeGlyphShelves;
        int rows = EndingTextLayerDefinitions.PostCreditsScreens * ScreenCells + panels.Sum(panel => panel.Words.Length / ScreenCells) + glyphRows;
        RoomTileCanvas canvas = new(new Extent16<ImagePixels>(ScreenSize.X, rows * CharacterPixels));
        RgbColor[] colours = Colours(sources, EndingPaletteId.PostCredits);
        Dictionary<string, SpriteSheetFrameDocument> frames = new(StringComparer.Ordinal);

        Characters waiting = new(32);
        waiting.Load(EndingTextLayerDefinitions.WaitingFirstCharacter, objects.WaitingSamus.Characters.Span[..0x2000]);
        PaintMap(canvas, 0, objects.WaitingTilemap.Tiles.Span, waiting, colours);
        frames.Add(EndingPictureNames.WaitingBackdrop, WrittenPictureSheetComposer.Frame(canvas, 0, ScreenCells, SpriteImageColours.Background));

        Characters logo = new(32);
        logo.Load(EndingTextLayerDefinitions.LogoFirstCharacter, objects.PostShotLogoTiles.Characters.Span);
        PaintMap(canvas, ScreenSize.Y, objects.PostShotLogoMap.Tiles.Span, logo, colours);
        frames.Add(EndingPictureNames.Logo, WrittenPictureSheetComposer.Frame(canvas, ScreenCells, ScreenCells, SpriteImageColours.Background));

        Characters characters = new(32);
        characters.Load(EndingTextLayerDefinitions.FontFirstCharacter, font[..EndingFontCharacters.FontBytes]);
        characters.Load(EndingTextLayerDefinitions.SubtitleFirstCharacter, font[EndingFontCharacters.FontBytes..]);
        int top = EndingTextLayerDefinitions.PostCreditsScreens * ScreenCells;
        foreach ((string name, BackgroundTile[] words) in panels)
        {
            PaintMap(canvas, top * CharacterPixels, words, characters, colours);
            frames.Add(name, WrittenPictureSheetComposer.Frame(canvas, top, words.Length / ScreenCells, SpriteImageColours.Background));
            top += words.Length / ScreenCells;
        }

        for (int index = 0; index < glyphs.Length; index++)
        {
            int left = (index % ScreenCells) * CharacterPixels;
            int shelf = (top + (index / ScreenCells) * LargeGlyphShelves) * CharacterPixels;
            BackgroundTile[] words = glyphs[index].Words;
            for (int half = 0; half < words.Length; half++)
            {
                characters.Paint(canvas, left, shelf + half * CharacterPixels, words[half], colours);
            }

            frames.Add(glyphs[index].Name, WrittenPictureSheetComposer.Frame(canvas,
                new Position16<ImagePixels>(left, shelf),
                new Extent16<ImagePixels>(CharacterPixels, words.Length * CharacterPixels),
                SpriteImageColours.Background));
        }

        return canvas.ToSheet(colours, frames, SpriteImageColours.Background);
    }

    /// <summary>Paints rows of words, one row of the canvas to each, from the given row.</summary>
    private static void PaintRows(RoomTileCanvas canvas, int top, BackgroundTile[][] rows, Characters characters, RgbColor[] colours)
    {
        for (int row = 0; row < rows.Length; row++)
        {
            PaintMap(canvas, (top + row) * CharacterPixels, rows[row], characters, colours);
        }
    }

    /// <summary>
    /// Paints a character screen's words row by row, a screen's width of characters to a row, from the
    /// given top.
    /// </summary>
    private static void PaintMap(RoomTileCanvas canvas, int top, ReadOnlySpan<BackgroundTile> words, Characters characters, RgbColor[] colours)
    {
        for (int index = 0; index < words.Length; index++)
        {
            characters.Paint(
                canvas,
                (index % ScreenCells) * CharacterPixels,
                top + (index / ScreenCells) * CharacterPixels,
                words[index],
                colours);
        }
    }

    /// <summary>
    /// Each picture sheet's compose, the frame names its records are matched by, and its scenery.
    /// </summary>
    private static readonly IReadOnlyDictionary<SpriteSheetId, PictureSheet> PictureSheets;

    /// <summary>
    /// A character screen is 32 cells square. Every ending picture sheet has its compose here.
    /// </summary>
    static EndingPictureSheetComposer()
    {
        ScreenSize = new(ScreenCells * CharacterPixels, ScreenCells * CharacterPixels);
        PictureSheets = new Dictionary<SpriteSheetId, PictureSheet>
        {
            [SpriteSheetId.EndingWavySamusPicture] = new(ComposeWavySamus, () => ["WavySamus"], [EndingScenery.WavySamus]),
            [SpriteSheetId.EndingExplosionPictures] = new(ComposeExplosionPictures,
                () => EndingObjectArtworkFormat.ExplosionPictures.Select(EndingPictureNames.ExplosionPicture),
                [EndingScenery.ExplosionPictures]),
            [SpriteSheetId.EndingCreditsRows] = new(ComposeCreditsRows,
                () => CreditsRollLines.Lines.Select(line => line.Picture),
                [EndingScenery.CreditsRows]),
            [SpriteSheetId.EndingPostCreditsPictures] = new(ComposePostCreditsPictures,
                () => [EndingPictureNames.WaitingBackdrop, EndingPictureNames.Logo, EndingPictureNames.ResultPanel,
                    EndingPictureNames.CopyrightPanel, EndingPictureNames.JapaneseSubtitle, .. Glyphs().Select(glyph => glyph.Name)],
                [EndingScenery.WaitingBackdrop, EndingScenery.LogoPicture, EndingScenery.PostCreditsText]),
        };
    }

    /// <summary>
    /// The picture sheets the ending answers.
    /// </summary>
    internal static IEnumerable<SpriteSheetId> Sheets => PictureSheets.Keys;

    /// <summary>
    /// Composes one picture sheet, its shade document the ending screen's shades for the sheet's scenery.
    /// </summary>
    internal static ComposedSpriteSheet Compose(SpriteSheetId sheet, ScreenTileSources sources)
    {
        PictureSheet picture = PictureSheets.Listed(sheet, nameof(sheet));
        // The sources are checked before the compose runs, since the shades below read them too.
        ComposedSpriteSheet composed = picture.Compose(sources.NotNull(nameof(sources)));
        IReadOnlyList<SheetShade> shades = EndingScreenShades.Pictures(EndingScreenShades.Screen(sources.EndingPalettes, sources.Maps.RoomPaletteFx), picture.Scenery);
        // Only the manifest's shades are replaced; the composed image and its frames stay as
        // composed.
        return composed with { Manifest = composed.Manifest with { Shades = SheetShade.Documents(shades) } };
    }

    /// <summary>
    /// The frame names a picture sheet's records are matched by.
    /// </summary>
    internal static IEnumerable<string> FrameNames(SpriteSheetId sheet) => PictureSheets.Listed(sheet, nameof(sheet)).Frames();

    internal static BackgroundTile PercentDigitTile(BackgroundTile zero, int digit)
    {
        // The percentage glyphs never turn around, so a digit is its zero along the tile axis alone.
        BackgroundTile tile = zero;
        // Only the tile number moves. For example, digit 7 is the zero's tile number plus 7.
        tile = tile with { Tile = zero.Tile + digit };
        return tile;
    }
}
