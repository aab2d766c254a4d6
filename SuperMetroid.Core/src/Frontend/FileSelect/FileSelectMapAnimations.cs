using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Map;
using SuperMetroid.Core.Frontend.Map.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.FileSelect;

/// <summary>
/// The map's scroll arrows and the highlight cycle they glow with. Each step shows the arrows of
/// the directions the map can still scroll toward; the others are hidden.
/// </summary>
public sealed partial class FileSelectMapAnimations : IStateGraphNode
{
    private readonly MapHighlightAnimation highlight;
    private readonly HashSet<MapScrollDirection> shown = [];
    private MapArrowPresentation arrows;

    public FileSelectMapAnimations(MapArrowPresentation arrows, MapHighlightCycle highlightCycle)
    {
        this.arrows = Ensure.NotNull(arrows);
        highlight = new MapHighlightAnimation(Ensure.NotNull(highlightCycle));
    }

    /// <summary>The shading the arrows glow with this frame.</summary>
    internal PictureShading HighlightShading => highlight.Shading;

    /// <summary>Advances the glow and shows the arrow of each direction that can scroll.</summary>
    internal void StepArrows(Func<MapScrollDirection, bool> canScroll)
    {
        Ensure.NotNull(canScroll);
        highlight.Step();
        shown.Clear();
        foreach (MapScrollDirection direction in MapScrollControls.Directions)
        {
            if (canScroll(direction))
                shown.Add(direction);
        }
    }

    /// <summary>
    /// Draws the shown arrows at their installed places, lowered by <paramref name="arrowDrop"/>
    /// lines on screens whose map sits lower.
    /// </summary>
    internal void DrawArrows(ScreenSprites sprites, PictureShading shading, SpriteSheet sheet, int arrowDrop = 0)
    {
        Ensure.NotNull(sprites);
        foreach (MapScrollDirection direction in MapScrollControls.Directions)
        {
            if (!shown.Contains(direction))
                continue;
            Offset16<ScreenPixels> place = arrows.Get(direction).Position;
            MapSpriteSheet.Draw(sheet, MapArrowDefinitions.ArrowPictures[direction], sprites,
                new Offset16<ScreenPixels>(place.X, place.Y + arrowDrop), shading);
        }
    }

    /// <summary>Switches to a newly installed world's arrow places.</summary>
    internal void BindPresentation(MapArrowPresentation presentation) => arrows = Ensure.NotNull(presentation);
}
