using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Map;
using SuperMetroid.Core.Spatial;
using System.Runtime.InteropServices;

namespace SuperMetroid.AssetExtraction.Frontend.Map;

/// <summary>
/// Which picture the retail maps draw each of the <see cref="MapCell"/>s with.
/// </summary>
internal static partial class MapCellCharacters
{
    /// <summary>The palette row the pictures of a cell are painted in when they are compared.</summary>
    private const int ComparedRow = 0;

    /// <summary>
    /// Static fields initialise in the order written, so this runs first and rejects a source
    /// listed twice before the cells are indexed.
    /// </summary>
    private static readonly Dictionary<MapCellSource, MapCell> CellsBySource = IndexSources();
    private static readonly Dictionary<MapCell, MapCellSource> SourcesByCell = IndexCells();
    /// <summary>
    /// Inverts ShadeRows. ToDictionary throws if two shades share a palette row.
    /// </summary>
    private static readonly Dictionary<int, MapCellShade> ShadesByRow = MapCellCharacterDefinitions.ShadeRows.ToDictionary(entry => entry.Value, entry => entry.Key);

    /// <summary>
    /// This holds 128 default colours. It is used only where the inks of a painted cell are
    /// compared.
    /// </summary>
    private static readonly RgbColor[] Unshaded = new RgbColor[128];

    /// <summary>
    /// The picture, and through its row the shade, a screen's tilemap words draw a map cell with.
    /// </summary>
    internal static MapCell Decode(MapTileWord word)
    {
        if (word.HasPriority)
        {
            throw new InvalidDataException($"Area-map word {word.Raw:x4} sets the priority, which no retail map cell does.");
        }

        MapCell cell = Picture(word.CharacterIndex, word.Mirroring);
        // Unclassified cells are returned without any check on their palette row.
        if (cell.Kind == MapCellKind.Unclassified)
        {
            return cell;
        }

        MapCellShade? shade = ShadeIn(word.PaletteIndex);
        if (shade is MapCellShade.Unexplored)
        {
            // An unexplored word is accepted only if setting it explored moves it into the
            // explored row.
            if (ShadeIn(word.AsExplored().PaletteIndex) is not MapCellShade.Explored)
            {
                throw new InvalidDataException($"Area-map word {word.Raw:x4} does not show its cell in the explored row once explored.");
            }

            return cell;
        }

        // The explored row is allowed only for cells that retail maps store already explored.
        // Every other row, including one with no shade, falls through to the throw.
        if (shade is MapCellShade.Explored && MapCellCharacterDefinitions.StoredExplored.Contains(cell))
        {
            return cell;
        }

        throw new InvalidDataException($"Area-map word {word.Raw:x4} colours {cell.Name} in row {word.PaletteIndex}, which no retail map stores it in.");
    }

    /// <summary>The picture a character and its mirroring draw.</summary>
    internal static MapCell Picture(int character, PictureFlip mirroring) => CellsBySource.TryGetValue(new MapCellSource(character, mirroring), out MapCell result)
        ? result
        : throw new InvalidDataException($"Map character {character} mirrored {mirroring} is not one the retail maps draw a cell with.");

    /// <summary>The character and mirroring a retail map draws a picture with.</summary>
    /// <remarks>Each picture's first source: every other character number and mirroring shows pixels already shown.</remarks>
    internal static MapCellSource Source(MapCell cell) => SourcesByCell.TryGetValue(cell, out MapCellSource result)
        ? result
        : throw new InvalidDataException($"No map character pictures the map cell {cell.Name}.");

    /// <summary>The palette row a cell's shade is stored in.</summary>
    internal static int Row(MapCellShade shade) => MapCellCharacterDefinitions.ShadeRows.TryGetValue(shade, out int row)
        ? row
        : throw new ArgumentOutOfRangeException(nameof(shade), shade, "Undefined map cell shade.");

    private static MapCellShade? ShadeIn(int row) => ShadesByRow.TryGetValue(row, out MapCellShade shade) ? shade : null;

    /// <summary>The decode as a tile the screen compositor shows a revealed cell with.</summary>
    internal static BackgroundTile Tile(ShownMapCell shown)
    {
        MapCellSource source = Source(shown.Cell);
        // Priority is always clear, matching Decode, which rejects any word that sets it.
        return new BackgroundTile(source.Character, Row(shown.Shade), false, source.Mirroring);
    }

    /// <summary>
    /// Checks that every source of a cell paints the same pixels as the cell's first source.
    /// </summary>
    internal static void RequireOnePicturePerCell(ScreenCharacters characters)
    {
        Ensure.NotNull(characters, nameof(characters));
        var painted = new Dictionary<MapCell, ComposedInk[]>();
        foreach (MapCellCharacter definition in MapCellCharacterDefinitions.Characters)
        {
            ComposedInk[] inks = Paint(characters, definition.Source, ComparedRow, Unshaded).Inks;
            // The first source of a cell stores its inks. Each later source must match them
            // exactly, and the comparison is skipped on the first add.
            if (!painted.TryAdd(definition.Cell, inks) && !painted[definition.Cell].AsSpan().SequenceEqual(inks))
            {
                throw new InvalidDataException($"Map character {definition.Source.Character} mirrored {definition.Source.Mirroring} paints other pixels than the first source of the map cell {definition.Cell.Name}, so the cell is two pictures.");
            }
        }
    }

    /// <summary>
    /// Checks that every cell a retail map stores explored shows the same pixels in the explored row as in the
    /// unexplored row.
    /// </summary>
    internal static void RequireStoredExploredCellsShowAlike(ScreenCharacters characters, ReadOnlySpan<RgbColor> colours)
    {
        Ensure.NotNull(characters, nameof(characters));
        // The span is copied into an array because Paint takes the colours as an array.
        RgbColor[] palette = [.. colours];
        foreach (MapCell cell in MapCellCharacterDefinitions.StoredExplored)
        {
            MapCellSource source = Source(cell);
            RgbaPixel[] explored = Paint(characters, source, Row(MapCellShade.Explored), palette).Pixels;
            RgbaPixel[] unexplored = Paint(characters, source, Row(MapCellShade.Unexplored), palette).Pixels;
            if (!explored.AsSpan().SequenceEqual(unexplored))
            {
                throw new InvalidDataException($"The map cell {cell.Name}, which a retail map stores explored, shows differently explored and unexplored.");
            }
        }
    }

    private static RoomTileCanvas Paint(ScreenCharacters characters, MapCellSource source, int row, RgbColor[] colours)
    {
        var canvas = new RoomTileCanvas(new Extent16<ImagePixels>(8, 8));
        // A character the set does not hold gives a blank 8×8 canvas. Two missing characters
        // therefore compare as the same picture.
        if (!characters.TryCharacter(source.Character, out ReadOnlySpan<byte> pixels))
        {
            return canvas;
        }

        var tile = new BackgroundTile(source.Character, row, false, source.Mirroring);
        // Sixteen-colour characters use the 4bpp painter. Every other depth is painted as 2bpp.
        if (characters.Depth == TileInkDepth.SixteenColours)
        {
            canvas.PaintTile(0, 0, tile, pixels, colours);
            return canvas;
        }

        canvas.PaintTwoBppTile(0, 0, tile, pixels, colours);
        return canvas;
    }

    private static Dictionary<MapCellSource, MapCell> IndexSources()
    {
        var result = new Dictionary<MapCellSource, MapCell>();
        foreach (MapCellCharacter definition in MapCellCharacterDefinitions.Characters)
        {
            if (!result.TryAdd(definition.Source, definition.Cell))
            {
                throw new InvalidDataException($"Map character {definition.Source.Character} mirrored {definition.Source.Mirroring} is classified twice.");
            }
        }

        return result;
    }

    private static Dictionary<MapCell, MapCellSource> IndexCells()
    {
        var result = new Dictionary<MapCell, MapCellSource>();
        foreach (MapCellCharacter definition in MapCellCharacterDefinitions.Characters)
        {
            // The first source listed for a cell wins and later ones are dropped.
            // RequireOnePicturePerCell checks that those later sources paint the same pixels.
            _ = result.TryAdd(definition.Cell, definition.Source);
        }

        return result;
    }
}
