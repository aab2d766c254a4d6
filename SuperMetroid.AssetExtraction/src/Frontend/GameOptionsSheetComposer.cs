/*
 * Turns the game-options artwork into sprite sheet sources: one frame per menu page heading, then
 * one per missile-cursor roll frame, each named by the shared naming helpers and drawn from the
 * sprites page with the options' cursor palette. The one-argument overload reads the options from
 * the map presentation and hands both to the two-argument overload, which builds the list.
 */
using System.Collections.Generic;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Map;
using SuperMetroid.AssetExtraction.Frontend.Options.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Options;
using SuperMetroid.Core.Frontend.Options.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend;

// Builds the sprite sheet sources for the game-options heading sprites and the menu missile
// cursor frames, drawn against the file-select sprite palette.
internal static partial class GameOptionsSheetComposer
{
    // Offset of the sprite colours within the file-select palette.
    private const int SpriteColours = 128;

    internal static SpriteSheetSources Sources(ImportAreaMapPresentation maps)
    {
        Ensure.NotNull(maps, nameof(maps));
        // Both arguments come from the same map presentation, so the options always match its
        // sprites and palettes.
        return Sources(maps.GameOptions, maps);
    }

    internal static SpriteSheetSources Sources(GameOptionsSourcePresentation options, ImportAreaMapPresentation maps)
    {
        Ensure.NotNull(options, nameof(options));
        Ensure.NotNull(maps, nameof(maps));

        SpriteArtwork spritesPage = maps.Sprites.Page;
        GameOptionsSourcePresentation presentation = options;
        int cursorPalette = presentation.CursorPalette;
        List<SheetFrameSource> frames = [];
        // Headings are added before cursor frames, so sheet order follows MenuPages and then the
        // Roll animation.
        foreach (GameOptionsPage page in GameOptionsPresentationFormat.MenuPages)
        {
            string name = GameOptionsNames.HeadingSpriteName(page);
            frames.Add(new SheetFrameSource(
                name,
                presentation.headingSprites[page].ToFrame(name, 0),
                spritesPage,
                cursorPalette));
        }

        foreach (global::SuperMetroid.Core.Frontend.Menus.MenuMissileFrame frame in
                 global::SuperMetroid.Core.Frontend.Menus.MenuMissileAnimationDefinitions.Roll)
        {
            string name = global::SuperMetroid.Core.Frontend.Menus.MenuMissileFrames.Name(frame);
            frames.Add(new SheetFrameSource(
                name,
                presentation.cursorSprites[frame].ToFrame(name, 0),
                spritesPage,
                cursorPalette));
        }

        // Slicing from offset 128 makes sheet colour 0 map to file-select colour 128.
        return new SpriteSheetSources(
            frames,
            maps.Palettes.FileSelect.Slice(SpriteColours).ToArray(),
            ObjectSelectionCodec.Sizes(3),
            PaletteBits: 0,
            PartsKeepOwnRows: true);
    }
}
