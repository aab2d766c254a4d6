using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Map;
using SuperMetroid.AssetExtraction.Frontend.Map.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Map;
using SuperMetroid.Core.Frontend.Map.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend;

/// <summary>
/// The map sprites in their sprite sheet: one frame per sprite, a shade for each colouring
/// over the file-select and pause sprite palettes, and the highlight's palette cycle.
/// </summary>
static partial class MapSpriteSheetComposer
{
    static readonly IReadOnlyList<MapSpriteColouring> Colourings = Ensure.EveryMemberOnce<MapSpriteColouring>(
    [
        MapSpriteColouring.Labels,
        MapSpriteColouring.DimLabels,
        MapSpriteColouring.Markers,
        MapSpriteColouring.DefeatedBossMarker,
        MapSpriteColouring.Highlighted,
    ]);

    const int SpriteColours = 0x80;
    const int GroupColours = 0x10;

    static internal SpriteSheetSources Sources(ImportAreaMapPresentation maps)
    {
        Ensure.NotNull(maps, nameof(maps));
        var sprites = maps.Sprites;

        var frames = MapSpriteArtwork.FrameNames
            .Select(frame =>
            {
                // One frame per sprite, drawn in its standard colouring's set, with every
                // colouring it is drawn in.
                var drawn = Ensure.Listed(MapSpriteColourings.Drawn, frame.Id);
                return new ColouredFrame<MapSpriteColouring>(
                    new SheetFrameSource(frame.Name, sprites.Frame(frame.Id), sprites.Page,
                        MapSpriteColouringSets.SpriteSet(drawn.Standard)),
                    drawn.Standard, drawn.All);
            })
            .ToList();
        // This is built from the finished frame list, so each colouring's pictured sets cover
        // every frame drawn in it.
        var pictures = ColouringPictures<MapSpriteColouring>.Of(frames, MapSpriteColouringSets.SpriteSet);

        var palettes = maps.Palettes;
        var fileSelect = palettes.FileSelect.Slice(SpriteColours).ToArray();
        var pause = palettes.Pause.Slice(SpriteColours).ToArray();
        var shades = new List<SheetShade>();
        // Every colouring over both screens' sprite palettes.
        foreach (var colouring in Colourings)
        {
            var set = MapSpriteColouringSets.SpriteSet(colouring);
            // The file shade comes first, then the pause shade, so five colourings give ten shades
            // before the cycle.
            shades.Add(Drawn(MapSpriteShades.Drawn(MapSpriteScreen.FileSelect, colouring), fileSelect, set,
                pictures.SetsOf(colouring)));
            shades.Add(Drawn(MapSpriteShades.Drawn(MapSpriteScreen.Pause, colouring), pause, set,
                pictures.SetsOf(colouring)));
        }
        // The highlight's palette cycle: one shade per frame with its highlight inks recoloured,
        // drawn without colour maths.
        var highlighted = MapSpriteColouringSets.SpriteSet(MapSpriteColouring.Highlighted);
        var runs = maps.HighlightColours;
        // A cycle with no frames adds no highlight shades.
        for (var frame = 0; frame < runs.FrameCount; frame++)
        {
            // A fresh copy is made each frame, so one frame's inks never carry into the next and
            // the sheet's file-select palette stays unrecoloured.
            var cycled = fileSelect.AsSpan(highlighted * GroupColours, GroupColours).ToArray();
            // Highlight inks index within the 16-colour group, and any index of 16 or more throws.
            foreach (var index in MapPaletteCycleFormat.HighlightInks)
                cycled[index] = runs.Highlight(frame);
            shades.Add(SheetShade.DrawnOver(
                MapSpriteShades.Highlight(MapHighlightFrame.At(frame)), highlighted,
                pictures.SetsOf(MapSpriteColouring.Highlighted), cycled) with
                { TakesColourMath = false });
        }

        // The sheet's own palette is the file-select band, and the pause colours reach it only
        // through shades.
        var source = new SpriteSheetSources(
            [.. frames.Select(frame => frame.Frame)],
            fileSelect, ObjectSelectionCodec.Sizes(3)) { };
        return source with { Shades = shades };
    }

    /// <summary>
    /// For example, set 2 covers colours 32 to 47 of the band, which are palette entries 0xA0 to
    /// 0xAF.
    /// </summary>
    static SheetShade Drawn(PictureShade shade, RgbColor[] sprites, int set, SortedSet<int> pictured) =>
        SheetShade.DrawnOver(shade, set, pictured, sprites.AsSpan(set * GroupColours, GroupColours));
}
