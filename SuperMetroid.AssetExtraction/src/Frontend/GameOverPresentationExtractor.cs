/*
 * Builds the game-over screen's presentation JSON from the cartridge bus. Extract first paints a
 * blank page by walking each text stream's words, placing tiles and obeying the stream's control
 * words. It then reads the sprite frames and the Baby's colour tables and serializes them, with
 * fixed anchors and palettes, in one document. The page is filled in GameOverTexts.All order, so a
 * later stream overwrites any cell it shares with an earlier one.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Frontend.GameOver;
using SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Map;
using SuperMetroid.AssetExtraction.Frontend.Menus;
using SuperMetroid.Core.Frontend.GameOver;
using SuperMetroid.Core.Frontend.GameOver.Artwork;
using SuperMetroid.Core.Frontend.Menus;

namespace SuperMetroid.AssetExtraction.Frontend;

/// <summary>
/// Reads the game-over screen (game-over-artwork.json): its page, blank but for the five
/// sentences, each written from its origin one bank $81 text word a cell (NextLine starts the
/// origin's column one row down, End stops it); the Baby's, the egg's and the cursor missile's
/// menu spritemaps; and the Baby's four colourings, sixteen colour words each.
/// </summary>
public static partial class GameOverPresentationExtractor
{
    public static byte[] Extract(ISnesAddressSpace bus)
    {
        // Every cell that no text writes keeps this tile.
        BackgroundTile blank = new(GameOverPageDefinitions.BlankTile, 0, false);
        BackgroundTile[] page = [.. Enumerable.Repeat(blank, GameOverPageDefinitions.TilemapCellCount)];
        foreach (GameOverTextStream text in GameOverTexts.All)
        {
            // The stream's pointer is OR'd into the text bank to form its start address.
            int address = GameOverSourceDefinitions.TextBank | GameOverTextSources.Pointer(text.Element);
            int row = text.Origin.Y, column = text.Origin.X;
            // A page holds at most one word a cell, so a stream without its End stops there.
            for (int word = 0; word < GameOverPageDefinitions.TilemapCellCount; word++)
            {
                // Each word sits two bytes after the last, offset through AddWithinBank. Control
                // words are looked up first, and any other value is treated as a tile word.
                ushort value = RomDataReader.ReadWordFixedBank(bus, SnesAddressMath.AddWithinBank(address, word * 2));
                GameOverTextControl? control = GameOverSourceDefinitions.TextControls.TryGetValue(value, out var known) ? known : null;
                if (control == GameOverTextControl.End) break;
                // NextLine uses up a word but no cell. With its origin at column 3, row 5, the
                // words A, B, NextLine, C put A and B at row 5, columns 3 and 4, and C at row 6,
                // column 3.
                if (control == GameOverTextControl.NextLine)
                {
                    row++;
                    column = text.Origin.X;
                    continue;
                }
                // Bounds are checked before the write, so a line that is too long throws rather
                // than spilling into the next row's cells.
                if (row >= GameOverPageDefinitions.TilemapHeight || column >= GameOverPageDefinitions.TilemapWidth)
                    throw new InvalidDataException($"The game-over {text.Description} text runs off the page.");
                // The index is row-major, and the column advances after each placed tile.
                page[row * GameOverPageDefinitions.TilemapWidth + column++] = BackgroundTileWords.ToTile(value);
            }
        }

        Dictionary<string, SpriteVisualPart[]> sprites = new(StringComparer.Ordinal);
        // Every Baby frame enum value gets its own spritemap, keyed by its presentation name.
        foreach (GameOverBabyFrame frame in Enum.GetValues<GameOverBabyFrame>())
            sprites.Add(GameOverPresentationNames.BabyFrameName(frame),
                MenuSpriteExtractor.Read(bus, GameOverBabyAnimationDefinitions.Spritemaps.Word(frame)));
        // Egg is a literal key in the shared sprite dictionary. A duplicate name across these
        // three groups makes Add throw.
        sprites.Add("Egg", MenuSpriteExtractor.Read(bus, GameOverSourceDefinitions.EggSpritemap));
        foreach (MenuMissileFrame frame in MenuMissileAnimationDefinitions.Roll)
            sprites.Add(MenuMissileFrames.Name(frame), MenuSpriteExtractor.Read(bus, MenuMissileSpritemaps.SpritemapId(frame)));

        Dictionary<string, ushort[]> babyPalettes = new(StringComparer.Ordinal);
        foreach (GameOverBabyColouring colouring in Enum.GetValues<GameOverBabyColouring>())
        {
            // Each colouring's pointer is OR'd into the sprite bank. Its colours are read as
            // consecutive words, BabyPaletteColorCount of them.
            int address = GameOverSourceDefinitions.SpriteBank | GameOverBabyAnimationDefinitions.PalettePointers.Word(colouring);
            babyPalettes.Add(GameOverBabyPaletteNames.BabyPaletteName(colouring), [.. Enumerable.Range(0, GameOverPresentationFormat.BabyPaletteColorCount)
                .Select(colour => RomDataReader.ReadWordFixedBank(bus, SnesAddressMath.AddWithinBank(address, colour * 2)))]);
        }

        using MemoryStream json = new();
        GameOverSourcePresentation.Write(json, new GameOverPresentationDocument
        {
            Version = GameOverPresentationFormat.Version,
            Tilemap = [.. page.Select(tile => MapPresentationCell.Of(tile, GameOverPageDefinitions.TilemapWidth))],
            Sprites = sprites,
            BabyPalettes = babyPalettes,
            BabyAnchor = new(GameOverSourceDefinitions.BabyX, GameOverSourceDefinitions.BabyY),
            CursorX = GameOverSourceDefinitions.MissileX,
            YesCursorY = GameOverSourceDefinitions.YesMissileY,
            NoCursorY = GameOverSourceDefinitions.NoMissileY,
            BabyPalette = GameOverSourceDefinitions.BabyPalette,
            EggPalette = GameOverSourceDefinitions.EggPalette,
            // The cursor is drawn in the palette its spritemap's first part names.
            CursorPalette = sprites[MenuMissileFrames.Name(MenuMissileAnimationDefinitions.Roll[0])].FirstOrDefault()?.Palette ?? 0,
            CursorFrameDuration = MenuAnimationTimings.MissileFrameDuration(bus),
        });
        return json.ToArray();
    }
}
