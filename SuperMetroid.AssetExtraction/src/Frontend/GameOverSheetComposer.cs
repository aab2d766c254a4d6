/*
 * Gathers the game-over screen's sprite frames, palette and baby shades into one
 * SpriteSheetSources. Sources adds the baby frames first, then the egg, then the cursor's roll
 * frames, each cut from the shared sprite page under its own palette group. It then copies the
 * file-select sprite colours, paints the baby's group in its idle colouring, and adds one shade
 * per baby colouring over that group.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Map;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.GameOver;
using SuperMetroid.Core.Frontend.GameOver.Artwork;
using SuperMetroid.Core.Frontend.Menus;

namespace SuperMetroid.AssetExtraction.Frontend;

/// <summary>
/// The game-over animations in their sprite sheet: the three baby frames, the egg and the
/// cursor's roll. The baby's colourings run over the file-select sprite palette.
/// </summary>
static partial class GameOverSheetComposer
{
    /// <summary>
    /// The order of this list sets the order in which the baby frames are added to the sheet.
    /// </summary>
    internal static readonly IReadOnlyList<GameOverBabyFrame> BabyFrames = Ensure.EveryMemberOnce<GameOverBabyFrame>(
    [
        GameOverBabyFrame.Closed,
        GameOverBabyFrame.Middle,
        GameOverBabyFrame.Open,
    ]);

    /// <summary>
    /// Idle is listed here as well, so it gets its own shade besides serving as the base colours.
    /// </summary>
    static readonly IReadOnlyList<GameOverBabyColouring> BabyColourings = Ensure.EveryMemberOnce<GameOverBabyColouring>(
    [
        GameOverBabyColouring.Idle,
        GameOverBabyColouring.ClosedCry,
        GameOverBabyColouring.MiddleCry,
        GameOverBabyColouring.OpenCry,
    ]);

    /// <summary>
    /// Sprite colours start at entry 0x80 of the full palette, so slicing there makes entry 0 of
    /// the copy the first sprite colour.
    /// </summary>
    const int SpriteColours = 0x80;
    const int GroupColours = 0x10;

    /// The palette is the file-select sprite band with the baby's group painted in its idle
    /// colouring; each baby colouring is a shade over that group.
    static internal SpriteSheetSources Sources(ImportAreaMapPresentation maps)
    {
        Ensure.NotNull(maps, nameof(maps));
        var gameOver = maps.GameOverSource;
        var page = maps.Sprites.Page;

        var frames = new List<SheetFrameSource>();
        foreach (var frame in BabyFrames)
            frames.Add(Frame(GameOverPresentationNames.BabyFrameName(frame), gameOver.babySprites[frame],
                page, gameOver.BabyPaletteIndex));
        frames.Add(Frame("Egg", gameOver.eggSprite, page, gameOver.EggPaletteIndex));
        foreach (var frame in MenuMissileAnimationDefinitions.Roll)
            frames.Add(Frame(MenuMissileFrames.Name(frame), gameOver.cursorSprites[frame], page,
                gameOver.CursorPaletteIndex));

        var colours = maps.Palettes.FileSelect.Slice(SpriteColours).ToArray();
        // Each group holds 0x10 colours, so a baby palette index of 2 puts its inks at entries 32
        // to 47 of the copy.
        var babyInk = gameOver.BabyPaletteIndex * GroupColours;
        gameOver.BabyPaint.Colours(GameOverBabyColouring.Idle).CopyTo(colours.AsSpan(babyInk, GroupColours));

        var sources = new SpriteSheetSources(frames, colours, ObjectSelectionCodec.Sizes(3)) { };
        var shades = new List<SheetShade>();
        shades.AddRange(BabyColourings.Select(palette => SheetShade.Run(
            GameOverBabyShades.Colours(palette), babyInk, gameOver.BabyPaint.Colours(palette))));
        return sources with { Shades = [.. shades] };
    }

    static SheetFrameSource Frame(string name, SpriteComposition composition, SpriteArtwork page,
        int palette) => new(name, composition.ToFrame(name), page, palette);
}
