/*
 * Draws the file-select world map for one selected Zebes area, plus labels for areas whose save
 * stations have been used. A retained menu screen holds the backdrop for the selected area and the
 * sprite frame of labels. Backdrops, label positions and sprite sheets can be rebound later
 * without rebuilding the screen. ComposeScene first redraws the label frame from progress, then
 * captures the area's foreground and background pictures and stacks the label sprites above them.
 * CaptureBackgrounds can also be called alone and leaves the retained label frame as it was.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Artwork;
using SuperMetroid.Core.Frontend.Map;
using SuperMetroid.Core.Frontend.Map.Artwork;
using SuperMetroid.Core.Frontend.Menus;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.FileSelect;

/// <summary>
/// Draws the file-select area map: the selected Zebes area's foreground and
/// background pictures, with labels for every area whose save stations have been used.
/// </summary>
public sealed partial class FileSelectAreaMapGraphics : IStateGraphNode
{
    /// <summary>
    /// Readonly, so the bind methods retarget this screen's backdrop and pictures instead of
    /// replacing it.
    /// </summary>
    internal readonly Menus.MenuScreen screen;
    /// <summary>
    /// These default! fields are all assigned in the constructor before SelectArea or any drawing
    /// reads them.
    /// </summary>
    MenuBackdrops backdrops = default!;
    WorldMapLabelPositions labels = default!;
    InstalledSpriteSheets worldSheets = default!;
    SpriteSheet mapSheet = default!;

    internal void BindLabels(WorldMapLabelPositions content) =>
        labels = Ensure.NotNull(content);

    /// <summary>
    /// Creates the area map graphics showing <paramref name="selectedArea"/>.
    /// </summary>
    public FileSelectAreaMapGraphics(AreaId selectedArea, InstalledScreenContent presentation, InstalledSpriteSheets sheets)
    {
        Ensure.NotNull(presentation);
        Ensure.NotNull(sheets);

        backdrops = presentation.Backdrops;
        labels = presentation.Maps.Labels;
        worldSheets = sheets;
        mapSheet = sheets.Get(SpriteSheetId.MapSprites);
        screen = new Menus.MenuScreen(backdrops.Menus, sheets);
        // SelectArea must run after backdrops and screen are set, because it reads both. It also
        // validates the area, so a non-Zebes area makes the constructor throw.
        SelectArea(selectedArea);
    }

    /// <summary>
    /// Gets or sets the Zebes area currently shown by this map.
    /// </summary>
    internal AreaId SelectedArea { get; set; }

    internal void SelectArea(AreaId selectedArea)
    {
        // The check comes before any assignment, so a rejected area leaves the backdrop and
        // SelectedArea unchanged.
        if (!AreaIds.IsZebes(selectedArea))
            throw new ArgumentOutOfRangeException(nameof(selectedArea), selectedArea, "Only the six Zebes areas have world-map selections.");

        screen.Backdrop = backdrops.World(selectedArea);
        SelectedArea = selectedArea;
    }

    /// <summary>
    /// Retargets the map scene to a translation's label positions and backdrops.
    /// </summary>
    internal void BindScreenContent(InstalledScreenContent catalog)
    {
        Ensure.NotNull(catalog);

        BindLabels(catalog.Maps.Labels);
        BindBackdrops(catalog.Backdrops);
    }

    void BindBackdrops(MenuBackdrops content)
    {
        backdrops = Ensure.NotNull(content);
        // Re-reading the world backdrop for the current SelectedArea makes a new translation's
        // backdrop show at once, without reselecting the area.
        screen.Backdrop = content.World(SelectedArea);
    }

    internal void BindSheets(InstalledSpriteSheets sheets)
    {
        Ensure.NotNull(sheets);

        // The cached map sheet must follow the new sheets, or labels would keep drawing from the
        // old one while backgrounds use the new.
        mapSheet = sheets.Get(SpriteSheetId.MapSprites);
        worldSheets = sheets;
        screen.BindScreenPictures(sheets);
    }

    void PrepareLabels(PersistentProgress progress)
    {
        Ensure.NotNull(progress);

        ScreenSprites entries = screen.Sprites;
        // The world title is always drawn first. Area labels follow in the fixed
        // FileSelectMapAreaOrder, and only for areas with a used save marker.
        entries.BeginFrame();
        DrawLabel(MapSpriteId.WorldTitle, FileSelectMapDefinitions.WorldTitlePosition, MapSpriteColouring.Labels);
        foreach (ZebesArea shown in FileSelectMapAreaOrder.Labels)
        {
            if (MapSaveMarkers.HasUsedMarker(AreaIds.Area(shown), progress.UsedStations))
                DrawWorldLabel(shown);
        }
        entries.FinishFrame();
    }

    /// <summary>
    /// Composes the selected area's backgrounds with the labels drawn over them.
    /// </summary>
    public LayeredScene ComposeScene(PersistentProgress progress, AreaMapBackgroundGlow glow = AreaMapBackgroundGlow.WholeScreen)
    {
        // Labels are prepared before the backgrounds are captured. The sprite layer is appended
        // after both background layers, so it sits above them.
        PrepareLabels(progress);
        LayeredScene background = CaptureBackgrounds(glow);
        return new LayeredScene(
            background.Paint,
            [.. background.Layers, screen.SpriteLayer()],
            background.Brightness);
    }

    /// <summary>
    /// Captures the map's backgrounds without changing its retained label frame.
    /// </summary>
    internal LayeredScene CaptureBackgrounds(AreaMapBackgroundGlow glow)
    {
        // Only the sheets and the selected area are read here, never screen.Sprites, so an earlier
        // label frame survives this call.
        InstalledSpriteSheets sheets = worldSheets;
        AreaId area = SelectedArea;
        PicturedPlaneLayer foreground = new(
            new PicturedPlane(
                [
                    new PlacedPlanePicture(
                        sheets.Get(ScreenPictureSheetDefinitions.AreaMapForegrounds[area]).Frame("World.Foreground"),
                        Offset16<PlanePixels>.Zero,
                        PictureShading.Standard)
                ]),
            Offset16<PlanePixels>.Zero);
        PicturedPlane background = new(
            [
                new PlacedPlanePicture(
                    sheets.Get(ScreenPictureSheetDefinitions.AreaMapBackgrounds[area]).Frame("World.Background"),
                    Offset16<PlanePixels>.Zero,
                    PictureShading.Standard)
            ]);
        return new LayeredScene(
            screen.Paint(),
            [
                foreground,
                new AddedPicturedPlaneLayer(background, GlowsOver(glow, foreground))
            ],
            DisplayBrightness.Full);
    }

    static PicturedPlaneLayer? GlowsOver(AreaMapBackgroundGlow glow, PicturedPlaneLayer foreground) => glow switch
    {
        AreaMapBackgroundGlow.ForegroundOnly => foreground,
        _ => null
    };

    void DrawWorldLabel(ZebesArea shown)
    {
        // The selected area's label uses the Labels colouring and every other shown area uses
        // Marker. For example, with Brinstar selected, a visited Norfair label is drawn in Marker
        // colours.
        DrawLabel(
            MapSpriteDefinitions.WorldLabels[shown],
            labels.Get(shown),
            AreaIds.Area(shown) == SelectedArea
                ? MapSpriteColouring.Labels
                : MapSpriteColouring.Marker);
    }

    void DrawLabel(MapSpriteId id, Offset16<ScreenPixels> origin, MapSpriteColouring colouring) =>
        MapSpriteSheet.Draw(mapSheet, id, screen.Sprites, origin, MapSpriteScreen.FileSelect, colouring);
}
