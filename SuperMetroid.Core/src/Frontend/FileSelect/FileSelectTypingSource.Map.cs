/*
 * Builds the file select's wide map display as a layered scene. The constructor loads the map and
 * room-picture sprite sheets, creates the icon set and the menu screen, and projects the chosen
 * area's rooms into AreaMap with nothing revealed. BindSheets and BindScreenContent swap the
 * sheets or the world content in place, keeping the same icon object and area. ComposeScene stacks
 * a frame picture, an optional scrolled room grid clipped to the frame opening, and a sprite layer
 * that PrepareIcons fills. The screen's sprite list is restarted on every ComposeScene call, even
 * when no sprites are drawn.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Artwork;
using SuperMetroid.Core.Frontend.Map;
using SuperMetroid.Core.Frontend.Menus;
using SuperMetroid.Core.Map;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Spatial;
using System.Collections.Generic;
using System.Collections.Immutable;

namespace SuperMetroid.Core.Frontend.FileSelect;

/// <summary>The wide display the file select draws its areas with: the
/// area's room grid, scrolling inside the menu frame.</summary>
public sealed partial class FileSelectRoomMapGraphics : IStateGraphNode
{
    internal readonly MenuScreen screen;
    internal readonly FileSelectMapIcons icons;
    private SpriteSheet mapSheet;
    private SpriteSheet roomPictures;

    /// <summary>
    /// Set by the constructor and replaced by BindScreenContent, both times with
    /// MapRevealMode.None.
    /// </summary>
    internal ShownAreaMap AreaMap { get; set; }

    internal SharedGameState MapSystem => icons.MapSystem;

    public FileSelectRoomMapGraphics(
        SharedGameState system,
        ZebesArea zebes,
        InstalledScreenContent screenContent,
        InstalledSpriteSheets sheets)
    {
        // The area is handed to the icons; later methods read it back through icons.MapArea
        // instead of keeping their own copy.
        var area = AreaIds.Area(zebes);
        Ensure.NotNull(system);
        Ensure.NotNull(screenContent);
        var installed = Ensure.NotNull(sheets);
        mapSheet = installed.Get(SpriteSheetId.MapSprites);
        roomPictures = installed.Get(SpriteSheetId.RoomMapPictures);
        icons = new FileSelectMapIcons(
            system,
            area,
            screenContent.Maps.Stations,
            screenContent.Maps.Landmarks,
            mapSheet);
        screen = new MenuScreen(screenContent.Backdrops.Menus, installed);
        // The area's rooms, with nothing revealed.
        AreaMap = AreaMapProjection.Project(
            screenContent.Get(area), system, MapRevealMode.None);
    }

    // Switches sprite sheets without rebuilding the icon list.
    internal void BindSheets(InstalledSpriteSheets sheets)
    {
        var installed = Ensure.NotNull(sheets);
        mapSheet = installed.Get(SpriteSheetId.MapSprites);
        roomPictures = installed.Get(SpriteSheetId.RoomMapPictures);
        // The icons and the menu screen are rebound along with the fields, so they do not keep
        // drawing from the previous sheets.
        icons.BindSprites(mapSheet);
        screen.BindScreenPictures(installed);
    }

    /// <summary>
    /// Switches the display to a newly installed world's content: its
    /// stations, landmarks, menu backdrop and area map.
    /// </summary>
    internal void BindScreenContent(InstalledScreenContent catalog)
    {
        Ensure.NotNull(catalog);
        icons.BindStations(catalog.Maps.Stations);
        icons.BindLandmarks(catalog.Maps.Landmarks);
        screen.Backdrop = catalog.Backdrops.Menus;
        // System and area come from the icons, so the rebuilt map covers the same area that was
        // shown before the swap.
        var system = icons.MapSystem;
        var area = icons.MapArea;
        AreaMap = AreaMapProjection.Project(
            catalog.Get(area), system, MapRevealMode.None);
    }

    // Rebuilds the sprite list: icons before the marker, the marker,
    // then the remaining icons with the animation arrows.
    private void PrepareIcons(
        Offset16<MapPixels> scroll,
        FileSelectStationMarker marker,
        FileSelectMapAnimations animations)
    {
        var entries = screen.Sprites;
        // BeginFrame and FinishFrame bracket the frame, and calls between them add sprites in
        // order: icons drawn before the marker, then the marker, then the later icons.
        entries.BeginFrame();
        var sheet = mapSheet;
        icons.DrawBeforeMarker(entries, scroll);
        marker.Draw(entries, scroll, sheet);
        // When animations is null, no callback is passed and no arrows are drawn.
        icons.DrawAfterMarker(
            entries,
            scroll,
            animations is null
                ? null
                : () =>
                {
                    animations.DrawArrows(
                        entries, animations.HighlightShading, sheet);
                });
        entries.FinishFrame();
    }

    /// <summary>
    /// The file select's wide map display, as a scene: the frame picture,
    /// the room grid, then the sprite layer.
    /// </summary>
    public LayeredScene ComposeScene(
        Offset16<MapPixels> scroll = default,
        FileSelectStationMarker marker = null,
        FileSelectMapAnimations animations = null,
        RoomMapContent content = RoomMapContent.Scene)
    {
        var planes = new List<DisplayLayer>();
        var pictures = roomPictures;
        var frameName = AreaMapPictures.RoomFrameName(icons.MapArea);
        // If the sheet shows nothing under the frame name, an empty plane is used instead of
        // asking the sheet for that frame.
        var art = pictures.ShowsNothing(frameName)
            ? new PicturedPlane(ImmutableArray<PlacedPlanePicture>.Empty)
            : new PicturedPlane(new[]
            {
                new PlacedPlanePicture(
                    pictures.Frame(frameName),
                    default,
                    PictureShading.Standard),
            }.ToImmutableArray());
        // The same opening offset places the frame picture and sets the grid's window, which keeps
        // the grid lined up with the frame.
        var opening = new Offset16<PlanePixels>(0, 24);
        planes.Add(new PicturedPlaneLayer(art, opening));
        // FrameOnly leaves out both the room grid and the sprite layer.
        if (content != RoomMapContent.FrameOnly)
        {
            planes.Add(new PictureGridLayer(
                AreaMapPictures.Grid(AreaMap, pictures),
                PlaneConversions.AsPlaneOffset(scroll))
            {
                Window = MapFrameOpening.Window(opening),
            });
        }

        // Without a marker, no sprite layer is added and animations are ignored, even if they were
        // passed in.
        if (marker is not null && content != RoomMapContent.FrameOnly)
        {
            PrepareIcons(scroll, marker, animations);
            planes.Add(screen.SpriteLayer());
        }
        else
        {
            // An empty sprite frame.
            screen.Sprites.BeginFrame();
            // Closing the empty frame clears any sprites left over from an earlier call.
            screen.Sprites.FinishFrame();
        }

        // Planes are passed in the order they were added: frame, grid, then sprites.
        return new LayeredScene(
            screen.Paint(), planes.ToArray(), DisplayBrightness.Full);
    }
}
