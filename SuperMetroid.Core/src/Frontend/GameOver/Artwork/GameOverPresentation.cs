/*
 * Draws the game-over screen's baby, egg and yes/no cursor sprites into a screen sprite list,
 * using positions copied from a placements record when the presentation is built. The baby and the
 * egg share one anchor. Only the baby is tinted, with shades picked by its colouring; the egg and
 * cursor use standard shading.
 */
using System;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Menus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.GameOver.Artwork;

public sealed partial class GameOverPresentation : IStateGraphNode
{
    public Offset16<ScreenPixels> BabyAnchor { get; }
    public int CursorX { get; }
    public int YesCursorY { get; }
    public int NoCursorY { get; }
    public int CursorFrameDuration { get; }

    internal GameOverPresentation(GameOverPlacements placements)
    {
        BabyAnchor = placements.BabyAnchor;
        CursorX = placements.CursorX;
        YesCursorY = placements.YesCursorY;
        NoCursorY = placements.NoCursorY;
        CursorFrameDuration = placements.CursorFrameDuration;
    }

    /// <summary>
    /// Finds the frame by name on the sheet and tints it with the shades for the given colouring
    /// before adding it at the anchor.
    /// </summary>
    public void DrawBaby(ScreenSprites screenSprites, SpriteSheet sheet, GameOverBabyFrame frame, GameOverBabyColouring colours)
    {
        Ensure.NotNull(screenSprites, nameof(screenSprites)).AddImage(Ensure.NotNull(sheet, nameof(sheet)).Frame(GameOverPresentationNames.BabyFrameName(frame)), BabyAnchor, PictureShading.Shaded(GameOverBabyShades.Colours(colours)));
    }

    public void DrawEgg(ScreenSprites screenSprites, SpriteSheet sheet)
    {
        Ensure.NotNull(screenSprites, nameof(screenSprites)).AddImage(Ensure.NotNull(sheet, nameof(sheet)).Frame(GameOverPresentationDefinitions.EggFrame), BabyAnchor, PictureShading.Standard);
    }

    internal void DrawCursor(ScreenSprites screenSprites, SpriteSheet sheet, MenuMissileFrame frame, YesNoChoice answer)
    {
        // Only Yes and No map to a row. Any other value, such as an out-of-range cast, throws here
        // before anything is added to the sprite list.
        int screenY = answer switch { YesNoChoice.Yes => YesCursorY, YesNoChoice.No => NoCursorY, _ => throw new ArgumentOutOfRangeException(nameof(answer), answer, "Undefined answer.") };
        // The cursor keeps a fixed X; only its Y follows the answer.
        Ensure.NotNull(screenSprites, nameof(screenSprites)).AddImage(Ensure.NotNull(sheet, nameof(sheet)).Frame(MenuMissileFrames.Name(frame)), new Offset16<ScreenPixels>(CursorX, screenY), PictureShading.Standard);
    }
}
