/*
 * Builds one sprite sheet holding every message box form. It takes the room tileset's palette,
 * writes the message inks over entries 25 and 26, and stacks each form's tiles in rows of 32
 * tiles, one form below the other. It paints those tiles as 2bpp tiles from the HUD's graphics and
 * records one frame per form covering that form's rows.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Hud;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>One sheet carrying every shown message's box, thirty-two tiles wide, drawn on the room tileset's palette.</summary>
internal static partial class MessageBoxSheetComposer
{
    internal static ComposedSpriteSheet Compose(RoomBlockSheetInputs inputs, TilesetDefinition tileset)
    {
        ArgumentNullException.ThrowIfNull(inputs);
        GameplayMessageArtwork messages = inputs.Maps.Messages;
        RgbColor[] colours = RoomStaticPaletteImage.Colours(inputs.Palettes.Get(tileset.Palette));
        colours[MessageBoxColourDefinitions.LightInk] = MessageBoxColourDefinitions.Light;
        colours[MessageBoxColourDefinitions.DarkInk] = MessageBoxColourDefinitions.Dark;

        const int Width = 32;   // Tiles per row.
        MessageForm[] forms = GameplayMessageArtwork.Forms()
            .Select(form => new MessageForm(form, messages.Tiles(form)))
            .ToArray();
        // Each form's tile count divided by 32 gives its rows: for example, 192 tiles make 6 rows,
        // which is 48 pixels.
        int rows = forms.Sum(form => form.Tiles.Length / Width);
        // The checked cast throws an OverflowException if the total height in pixels exceeds
        // 65535.
        RoomTileCanvas canvas = new(new Extent16<ImagePixels>(
            Width * 8,
            checked((ushort)(rows * 8))));
        ReadOnlySpan<byte> chr = inputs.Hud.Bytes.Span;   // The message boxes draw from the HUD's tiles.
        Dictionary<string, SpriteSheetFrameDocument> frames = new(StringComparer.Ordinal);
        int first = 0;
        foreach ((ShownMessage form, BackgroundTile[] tiles) in forms)
        {
            for (int index = 0; index < tiles.Length; index++)
            {
                BackgroundTile tile = tiles[index];
                // The column is index % 32, and index / 32 is the row below the form's first row;
                // for example, index 33 of a form starting at row 6 lands at x 8, y 56. Each 2bpp
                // tile is 16 bytes, read from tile.Tile * 16.
                canvas.PaintTwoBppTile(index % Width * 8,
                    (first + index / Width) * 8, tile, chr.Slice(tile.Tile * 16, 16), colours);
            }
            int height = tiles.Length / Width;
            // Add throws if two forms share a frame name.
            frames.Add(form.FrameName, WrittenPictureSheetComposer.Frame(canvas, first, height, SpriteImageColours.TwoBppBackground));
            // The next form starts on the row below this one.
            first += height;
        }
        return canvas.ToRoomSheet(colours, frames, SpriteImageColours.TwoBppBackground);
    }

    private sealed record MessageForm(ShownMessage Form, BackgroundTile[] Tiles);
}
