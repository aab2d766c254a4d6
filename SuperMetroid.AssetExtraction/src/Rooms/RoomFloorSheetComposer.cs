using SuperMetroid.AssetExtraction.Areas.Ceres;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Composes the floor sprite sheet <see cref="Core.Rooms.Artwork.RoomFloorSheet"/> describes.
/// A floor is one memory image, depicted by the uploads of the tileset it lies within, with
/// the sprite palette placed after the tileset's own colours.
/// </summary>
internal static partial class RoomFloorSheetComposer
{
    internal static ComposedSpriteSheet Compose(RoomBlockSheetInputs inputs, TilesetDefinition tileset)
    {
        Ensure.NotNull(inputs, nameof(inputs));
        // Sized for the whole Tiles set; characters no upload covers stay zero.
        var sets = new byte[BgCharacterSets.CharacterCount(BgCharacterSet.Tiles) * BgCharacterSets.CharacterBytes(BgCharacterSet.Tiles)];
        // Only Tiles uploads are placed. Where two overlap, the later upload wins, and one running
        // past the end makes CopyTo throw.
        foreach (var upload in RoomBlockUploads.LoadUploads(inputs, tileset).Where(upload => upload.Set is BgCharacterSet.Tiles))
        {
            upload.Bytes.Span.CopyTo(sets.AsSpan(upload.FirstCharacter * BgCharacterSets.CharacterBytes(BgCharacterSet.Tiles)));
        }

        // The tileset palette first, the sprite palette after it.
        var backdrop = RoomStaticPaletteImage.Colours(inputs.Palettes.Get(tileset.Palette));
        var spritePalette = RoomLoadPalettes.SpriteColours(inputs.Objects.Palettes);
        // Slots neither palette fills stay default; the two together must fit, or CopyTo throws.
        var colours = new RgbColor[ImageColourGroup.ColourCountOf(SpriteImageColours.FullPalette)];
        backdrop.CopyTo(colours, 0);
        spritePalette.CopyTo(colours, backdrop.Length);
        return ComposeFloor(sets, colours) with { ShownWhole = RepeatingFloors.Repeats(tileset) };
    }

    /// <summary>Composes a floor sheet out of its floor memory image.</summary>
    /// <param name="words">The floor memory, map and pixel bytes interleaved.</param>
    /// <param name="colours">The paint backing the floor memory's pixel numbers.</param>
    /// <returns>The composed sheet.</returns>
    /// <exception cref="InvalidDataException">The memory is too short or shows nothing at all.</exception>
    internal static ComposedSpriteSheet ComposeFloor(ReadOnlySpan<byte> words, ReadOnlySpan<RgbColor> colours)
    {
        const int wholeWords = 32768;
        if (words.Length < wholeWords)
        {
            throw new InvalidDataException($"Floor memory holds {words.Length} bytes, less than the {wholeWords} of a whole floor.");
        }

        var map = new byte[wholeWords / 2];
        var pixels = new byte[wholeWords / 2];
        // Even bytes are map and odd bytes are pixels: bytes 0 and 1 give cell 0, and bytes 32766
        // and 32767 give cell 16383. Bytes past 32768 are ignored.
        for (var index = 0; index < map.Length; index++)
        {
            map[index] = words[index * 2];
            pixels[index] = words[index * 2 + 1];
        }

        if (!FloorSheetComposer.ShowsAnything("floor", map, pixels))
        {
            throw new InvalidDataException("No cell of floor floor shows anything.");
        }

        var resting = CeresFloorDrawings.Resting(map);
        // Cells any resting drawing covers are marked cleared in the whole picture.
        var whole = FloorSheetComposer.Whole("floor", map, pixels) with { Cleared = resting.Values.SelectMany(CeresFloorDrawings.Covered).ToHashSet() };
        var pictures = new List<FloorSheetComposer.FloorPicture> { whole };
        pictures.AddRange(CeresFloorDrawings.Pictures(map, pixels));
        // Resting pictures come last, in DrawingOrder rather than dictionary order, and only for
        // actors found resting.
        pictures.AddRange(CeresFloorActors.DrawingOrder.Where(resting.ContainsKey).Select(
            actor => CeresFloorDrawings.Picture(resting[actor], map, pixels) with { Name = RoomFloorSheet.RestingNameOf(resting[actor]) }));
        return FloorSheetComposer.ComposeRoom([.. pictures], colours);
    }
}
