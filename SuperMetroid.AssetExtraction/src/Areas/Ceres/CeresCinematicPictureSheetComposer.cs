using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend;
using SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;
using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.CeresCinematics;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Areas.Ceres;

/// <summary>
/// The Ceres cinematic's pictures laid out on one sheet: one frame per
/// letter of the colony caption, the Japanese caption beside them, and
/// <b>Zebes</b> beneath both.
/// </summary>
[StateGraph(Container = StateGraphContainer.Runtime)]
internal static partial class CeresCinematicPictureSheetComposer
{
    /// <summary>The Japanese caption's width, in tiles.</summary>
    internal const int JapaneseWidth = 8;

    /// <summary>The side of one character tile, in pixels.</summary>
    private const int CharacterPixels = 8;

    /// <summary>The width of the <b>Zebes</b> picture, in tiles.</summary>
    private const int PlanetCells = 32;

    /// <summary>
    /// The flight sheet's frame names, in their canonical order — the letters
    /// <see cref="CeresCinematicPictures.CaptionLetter"/> names, then <c>caption-japanese</c> then
    /// <c>zebes</c>.
    /// </summary>
    internal static IEnumerable<string> FrameNames
    {
        get
        {
            var names = new List<string>();
            // The letters come in index order, then the two names Compose adds with the same keys.
            names.AddRange(Enumerable.Range(0, SpaceColonyCaptionDefinitions.LetterCount)
                .Select(CeresCinematicPictures.CaptionLetter));
            names.Add("caption-japanese");
            names.Add("zebes");
            return names.AsReadOnly();
        }
    }

    /// <summary>The character a text tile's cell stands for, when it is a letter at all.</summary>
    internal static char CaptionCharacter(int index) =>
        "SPACE COLONY"[SpaceColonyCaption.TextIndex(index)];

    /// <summary>
    /// Throws when <paramref name="intro"/> carries no flight to compose.
    /// </summary>
    internal static ComposedSpriteSheet Compose(ImportIntroCinematicArtwork intro) =>
        Compose(Ensure.NotNull(intro).FlightCharacters, intro);

    /// <summary>
    /// Throws when either source lacks enough character bytes to fill the sheet or when a tile row of this colony's captions names a character outside the bank it resolves against, or names a character the owning scene never loads.
    /// </summary>
    internal static ComposedSpriteSheet Compose(
        CeresFlightCharacters ceresFlight, ImportIntroCinematicArtwork intro)
    {
        Ensure.NotNull(ceresFlight);
        Ensure.NotNull(intro);

        // Slicing throws when the flight holds fewer than 16384 character bytes. The copy keeps
        // the captions apart from the planet's overlays below.
        byte[] characters = ceresFlight.ObjectCharacters.Span[..16384].ToArray();
        // The planet gets its own copy so that overlaying the intro's characters never changes
        // what the caption tiles read.
        byte[] planet = (byte[]) characters.Clone();

        // The planet reads the intro's characters laid over a copy of the flight's.
        intro.IntroObjectCharacters.Characters.Span[..6656].CopyTo(planet);
        intro.ZebesReveal.Characters.Characters.Span[..16384].CopyTo(planet);

        int latinWidth = SpaceColonyCaptionDefinitions.LetterCount;
        // Distinct keeps each glyph tile once, so a letter that repeats in the caption is painted
        // into one shared cell.
        var latin = Enumerable.Range(0, latinWidth)
            .Select(letter => Ensure.Listed(
                SpaceColonyCaptionTileDefinitions.Glyphs, CaptionCharacter(letter)))
            .Distinct()
            .ToArray();

        int columns = SpaceColonyCaptionTileDefinitions.JapaneseTiles.Length / JapaneseWidth;
        // The sheet is at least 256 pixels wide so the 32-tile planet (32 × 8) always fits beneath
        // the captions.
        int width = Math.Max((latin.Length + JapaneseWidth) * CharacterPixels, 256);
        // The planet starts below the Japanese caption, which is `columns` tiles tall.
        int planetTop = columns * CharacterPixels;
        // The checked casts throw rather than wrap when a side exceeds ushort. The extra 256
        // pixels of height hold the planet's 32 rows of 8 pixels.
        var renderer = new RoomTileCanvas(checked(new Extent16<ImagePixels>(
            (ushort) width,
            (ushort) (planetTop + 256))));

        ReadOnlySpan<RgbColor> live = ScreenPaletteColours.FlightColours(intro);
        // Only the first 128 colours are used. Slicing throws if fewer are available.
        RgbColor[] colours = live[..128].ToArray();

        var frames = new Dictionary<string, SpriteSheetFrameDocument>(StringComparer.Ordinal);
        var skylineFrames = new Dictionary<BackgroundTile, SpriteSheetFrameDocument>();
        for (int tile = 0; tile < latin.Length; ++tile)
        {
            // Add throws on a duplicate key, which the Distinct above rules out.
            skylineFrames.Add(latin[tile], Frame(
                tile * CharacterPixels, 0, 1, 1,
                Paint(renderer, tile * CharacterPixels, 0, latin[tile], characters, colours)));
        }

        for (int letter = 0; letter < latinWidth; ++letter)
        {
            // Every letter maps to its glyph's shared frame, so repeated letters get the same
            // frame document.
            frames.Add(CeresCinematicPictures.CaptionLetter(letter),
                Ensure.Listed(skylineFrames, Ensure.Listed(
                    SpaceColonyCaptionTileDefinitions.Glyphs, CaptionCharacter(letter))));
        }

        var japanese = SpaceColonyCaptionTileDefinitions.JapaneseTiles;
        ImageColourGroups coloured = ImageColourGroupPainting.None;
        for (int at = 0; at < japanese.Length; ++at)
        {
            // Tile `at` lands at column at % 8 and row at / 8 beside the letters. For example, at
            // = 9 sits one tile right of the letters, one row down.
            coloured = ImageColourGroupPainting.Union(coloured, Paint(
                renderer, (latin.Length + at % JapaneseWidth) * CharacterPixels,
                at / JapaneseWidth * CharacterPixels, japanese[at], characters, colours));
        }

        frames.Add("caption-japanese",
            Frame(latin.Length * CharacterPixels, 0, JapaneseWidth, columns, coloured));

        // 1024 tiles form 32 rows of 32. Slicing throws if the map holds fewer.
        ReadOnlySpan<BackgroundTile> planetTiles = intro.ZebesReveal.Map.Tiles.Span[..1024];
        int planetRows = planetTiles.Length / PlanetCells;
        ImageColourGroups planetColoured = ImageColourGroupPainting.None;
        for (int at = 0; at < planetTiles.Length; ++at)
        {
            planetColoured = ImageColourGroupPainting.Union(planetColoured, Paint(
                renderer, at % PlanetCells * CharacterPixels, planetTop + at / PlanetCells * CharacterPixels,
                planetTiles[at], planet, colours));
        }

        frames.Add("zebes", Frame(0, planetTop, PlanetCells, planetRows, planetColoured));

        return renderer.ToSheet(colours, frames, SpriteImageColours.Background);
    }

    /// <summary>
    /// Throws when <paramref name="tile"/> names a character outside <paramref name="characters"/>.
    /// </summary>
    private static ImageColourGroups Paint(
        RoomTileCanvas canvas, int left, int top, BackgroundTile tile,
        byte[] characters, RgbColor[] colours)
    {
        // Each character takes 32 bytes (4 × 8), so character 3 spans bytes 96 to 127.
        int bytes = tile.Tile * 4 * CharacterPixels;
        // The bound also rejects a character whose bytes would run past the end.
        if (bytes + 4 * CharacterPixels > characters.Length)
        {
            throw new InvalidDataException(
                $"A Ceres cinematic picture names character {tile.Tile}, which the scene never loads.");
        }

        return canvas.PaintTile(left, top, tile, characters.AsSpan(bytes, 4 * CharacterPixels), colours);
    }

    private static SpriteSheetFrameDocument Frame(
        int left, int top, int columns, int rows, ImageColourGroups coloured) => new()
    {
        Corner = checked(new Position16<ImagePixels>((ushort) left, (ushort) top)),
        Size = checked(new Extent16<ImagePixels>((ushort) (columns * CharacterPixels), (ushort) (rows * CharacterPixels))),
        Origin = default,
        ColourGroups = coloured
    };
}
