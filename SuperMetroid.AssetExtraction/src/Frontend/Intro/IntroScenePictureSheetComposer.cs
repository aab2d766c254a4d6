/*
 * Paints the intro's background pages, the portrait and the eye frames into one sprite sheet and
 * records a frame document for each under its name. Compose stacks each page and then the portrait
 * as a 32-cell-wide block, and puts the eye frames side by side in a strip below them. PaintRect
 * does the painting and framing for each picture. FrameNames lists the names in the order Compose
 * adds them.
 */
namespace SuperMetroid.AssetExtraction.Frontend.Intro;

using global::System;
using global::System.Collections.Generic;
using global::System.Linq;
using global::SuperMetroid.AssetExtraction.Artwork;
using global::SuperMetroid.AssetExtraction.Fx;
using global::SuperMetroid.AssetExtraction.Fx.Artwork;
using global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;
using global::SuperMetroid.AssetExtraction.Rooms;
using global::SuperMetroid.Core;
using global::SuperMetroid.Core.Assets;
using global::SuperMetroid.Core.Frontend.Intro;
using global::SuperMetroid.Core.Fx.ColourEffects;
using global::SuperMetroid.Core.Spatial;

/// <summary>
/// Composes the intro background pictures, the portrait and the eye frames
/// into one sprite sheet by painting the decoded 8x8 character cells of their
/// tilemaps.
/// </summary>

[StateGraph]
internal static partial class IntroScenePictureSheetComposer {

    /// <summary>
    /// Side of one character cell in pixels; it turns cell positions and sizes into pixel positions
    /// and sizes.
    /// </summary>
    private const int CharacterPixels = 8;

    /// <summary>The scene pages, in the order the sheet stacks them.</summary>
    private static IReadOnlyList<IntroScenePage> Pages { get; } = Enum.GetValues<IntroScenePage>();

    /// <summary>The portrait's eye frames, in the order the sheet strips them.</summary>
    private static IReadOnlyList<IntroEyeFrame> Eyes { get; } = Enum.GetValues<IntroEyeFrame>();

    /// <summary>
    /// Gets the frame document names in sheet order.
    /// </summary>

    internal static IEnumerable<string> FrameNames {
        get {
            // The order here matches the order in which Compose adds frames: pages, then portrait,
            // then eyes.
            System.Collections.Generic.List<string> names = [];
            names.AddRange(Pages.Select(IntroScenePictures.Page));
            names.Add("portrait");
            names.AddRange(Eyes.Select(IntroScenePictures.Eye));
            return [.. names];
        }
    }

    internal static ComposedSpriteSheet Compose(ImportIntroCinematicArtwork intro, IPaletteFxColorSource paletteFx) {
        Ensure.NotNull(intro, nameof(intro));
        Ensure.NotNull(paletteFx, nameof(paletteFx));
        // Slice throws if fewer than 0x8000 character bytes are loaded.
        byte[] characters = intro.BackgroundCharacters.Characters.Span.Slice(0, 0x8000).ToArray();
        RgbColor[] palette = [.. intro.Palette.BackgroundColours.AsSpan()];
        const int TileWidth = 32;
        int cellsPerPage = TileWidth * TileWidth;
        Extent16<CharacterCells> eyeBox = new(3, 2);
        // The sheet is as wide as a 32-cell page, or as wide as the eye strip if that is wider
        // (eye count times 3 cells).
        int cueWidth = Math.Max(TileWidth, Eyes.Count * eyeBox.X) * CharacterPixels;
        // One 32-cell block for each page and one for the portrait, plus 2 cell rows for the eyes;
        // with three pages this would give ((3+1)*32+2)*8 = 1040 pixels.
        int cueHeight = ((Pages.Count + 1) * TileWidth + eyeBox.Y) * CharacterPixels;
        // The checked casts throw OverflowException if either size exceeds 65535 pixels.
        RoomTileCanvas canvas = new(new(checked((ushort) cueWidth), checked((ushort) cueHeight)));
        // Add throws on a duplicate name, so every page and eye name must be distinct from the
        // others and from "portrait".
        Dictionary<string, SpriteSheetFrameDocument> frames = new(StringComparer.Ordinal);
        ImportIntroCinematicArtwork artwork = intro;
        ReadOnlySpan<BackgroundTile> pages = artwork.BackgroundPages.Span;
        for (int place = 0; place < Pages.Count; place++) {
            int page = Ensure.Listed(IntroCinematicArtworkFormat.BackgroundPageOf, Pages[place], "Pages[place]");
            // Each page takes 1024 cells starting at its index times 1024; Slice throws if the
            // page data is too short.
            frames.Add(IntroScenePictures.Page(Pages[place]), PaintRect(canvas, 0, place * TileWidth, TileWidth, pages.Slice(page * cellsPerPage, cellsPerPage), characters, palette));
        }
        frames.Add("portrait", PaintRect(canvas, 0, Pages.Count * TileWidth, TileWidth, artwork.PortraitTilemap.Span.Slice(0, cellsPerPage), characters, palette));
        for (int index = 0; index < Eyes.Count; index++) {
            frames.Add(IntroScenePictures.Eye(Eyes[index]), PaintRect(canvas, index * eyeBox.X, (Pages.Count + 1) * TileWidth, eyeBox.X, artwork.EyeFrames.FrameTiles(Eyes[index]), characters, palette));
        }
        ComposedSpriteSheet draft = canvas.ToSheet(palette, frames, SpriteImageColours.Background);
        // The scene shades come first, followed by the palette-effect shades for the background
        // lights.
        IReadOnlyList<SheetShade> shades = [.. IntroSheetShades.Scene(palette), .. PaletteFxScreenShades.Of([ColourEffectId.OldMotherBrainFightBackgroundLights], ColourEffectColours.OldMotherBrainBackgroundLights, IntroSheetInks.FightLights, paletteFx)];
        // Replaces only the manifest's shade list and keeps the rest of the drafted sheet.
        return draft with { Manifest = draft.Manifest with { Shades = SheetShade.Documents([.. shades]) } };
    }

    /// <summary>
    /// Paints <paramref name="tiles"/> row by row, <paramref name="width"/> cells to a row, from the
    /// given cell, through the scene's 4bpp characters, and frames the painted rectangle.
    /// </summary>
    private static SpriteSheetFrameDocument PaintRect(RoomTileCanvas canvas, int left, int top, int width, ReadOnlySpan<BackgroundTile> tiles, byte[] characters, RgbColor[] colours) {
        // Accumulates the colour groups of every painted tile into the frame.
        ImageColourGroups coloured = ImageColourGroupPainting.None;
        // Tile index maps to column index % width and row index / width; with width 3, index 4
        // lands one cell right and one cell down from the corner.
        for (int index = 0; index < tiles.Length; index++) {
            BackgroundTile tile = tiles[index];
            // The slice throws for a character past the loaded ones.
            coloured = ImageColourGroupPainting.Union(coloured, canvas.PaintTile((left + index % width) * CharacterPixels, (top + index / width) * CharacterPixels, tile,
                characters.AsSpan(tile.Tile * RoomTileCanvas.CharacterBytes, RoomTileCanvas.CharacterBytes), colours));
        }
        // Rounds up so a partial last row still counts: 7 tiles at width 3 give 3 rows.
        int rows = (tiles.Length + width - 1) / width;
        return new SpriteSheetFrameDocument {
            Corner = new Position16<ImagePixels>(checked((ushort) (left * CharacterPixels)), checked((ushort) (top * CharacterPixels))),
            Size = new Extent16<ImagePixels>(checked((ushort) (width * CharacterPixels)), checked((ushort) (rows * CharacterPixels))),
            Origin = default,
            ColourGroups = coloured,
        };
    }
}
