/*
 * Builds the picture subjects and composed sprite sheets for the area map screens from imported
 * map presentation data. Cell subjects come from every distinct map cell across all areas, each
 * pictured once per shade. Room map sheets add one room frame page per Zebes area. They are
 * composed only after the map characters pass the one-picture-per-cell and explored-colour checks.
 * World foreground and background sheets each compose a single screen page with that area's world
 * palette, using different character depths.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Map.Artwork;
using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Map;
using SuperMetroid.Core.Map;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.Map;

internal static partial class MapPictureSheets {
    /// <summary>
    /// Fixes the order in which each cell's shades are pictured; the second argument is this same
    /// list written out as source text for the Ensure check.
    /// </summary>
    private static readonly IReadOnlyList<MapCellShade> CellShades = Ensure.EveryMemberOnce([MapCellShade.Unexplored, MapCellShade.Explored],
        $"[\r\n        {nameof(MapCellShade)}.{nameof(MapCellShade.Unexplored)},\r\n        {nameof(MapCellShade)}.{nameof(MapCellShade.Explored)},\r\n    ]");

    internal static IEnumerable<ScreenPictureSubject> CellSubjects(InstalledAreaMapPresentation maps) {
        Ensure.NotNull(maps, nameof(maps));
        // Empty is seeded first so it is always the first cell pictured, even if no area uses it.
        HashSet<MapCell> seen = [MapCell.Empty];
        List<MapCell> cells = [MapCell.Empty];
        foreach(AreaId area in AreaIds.All) {
            IAreaMapView map = maps.Game.Get(area);
            // Scans every area's 64×32 cell grid row by row. A cell keeps the place where it is
            // first seen, so subject order is fixed by area order and then position.
            for(int y = 0; y < 32; y++) {
                for(int x = 0; x < 64; x++) {
                    MapCell cell = map.Cell(new(x, y));
                    if(seen.Add(cell)) { cells.Add(cell); }
                }
            }
        }
        Extent16<CharacterCells> oneCell = new(1, 1);
        // Two subjects per distinct cell: for example, 40 distinct cells give 80 one-character
        // blocks.
        foreach(MapCell cell in cells) {
            foreach(MapCellShade shade in CellShades) {
                ShownMapCell shown = new(cell, shade);
                yield return ScreenPictureSubject.Block(AreaMapPictures.FrameName(shown), default, oneCell, [MapCellCharacters.Tile(shown)]);
            }
        }
    }

    internal static void RequireCellsPicturedOnce(ImportAreaMapPresentation maps, ReadOnlySpan<RgbColor> palette) {
        ScreenCharacters characters = MapCharacters(maps);
        MapCellCharacters.RequireOnePicturePerCell(characters);
        MapCellCharacters.RequireStoredExploredCellsShowAlike(characters, palette);
    }

    internal static ScreenCharacters MapCharacters(ImportAreaMapPresentation maps) {
        // 8192 bytes at sixteen colours, with 32 bytes per 8×8 character, is 256 characters.
        int characterBytes = 8192;
        return new ScreenCharacters(TileInkDepth.SixteenColours).Place(0, Ensure.NotNull(maps, nameof(maps)).Characters.Map.Characters[..characterBytes].ToArray());
    }

    internal static ComposedSpriteSheet ComposeRoomMap(ImportAreaMapPresentation maps) {
        ReadOnlySpan<RgbColor> palette = maps.Palettes.FileSelect;
        // The checks run before composing, so no sheet is built from characters that picture a
        // cell twice or draw stored explored cells differently.
        RequireCellsPicturedOnce(maps, palette);
        List<ScreenPictureSubject> subjects = [.. RoomMapSubjects(maps)];
        return ScreenPictureSheetComposer.ComposeHoldingBlanks(subjects, MapCharacters(maps), palette);
    }

    internal static IEnumerable<ScreenPictureSubject> RoomMapSubjects(ImportAreaMapPresentation maps) {
        MapScreenPresentation screens = maps.Screens;
        foreach(ScreenPictureSubject subject in CellSubjects(maps)) { yield return subject; }
        // Room frame pages follow all cell blocks, in the same order as the names that
        // RoomMapFrameNames lists.
        foreach(AreaId zebesArea in AreaIds.Zebes) { yield return ScreenPictureSubject.Page(AreaMapPictures.RoomFrameName(zebesArea), screens.Page(MapScreenDefinitions.RoomFrame(zebesArea)), 32); }
    }

    /// <summary>
    /// The foreground page takes no area, so only its palette changes per area; its characters are
    /// sixteen-colour.
    /// </summary>
    internal static ComposedSpriteSheet ComposeWorldForeground(ImportAreaMapPresentation maps, AreaId area) => ScreenPictureSheetComposer.Compose(
        [ScreenPictureSubject.Page("World.Foreground", maps.Screens.Page(MapScreenDefinitions.WorldForeground), 32)],
        new ScreenCharacters(TileInkDepth.SixteenColours).Place(0, maps.WorldCharacters.ForegroundCharacters()), maps.Palettes.World(area));

    /// <summary>
    /// The background page is chosen per area and drawn from four-colour characters.
    /// </summary>
    internal static ComposedSpriteSheet ComposeWorldBackground(ImportAreaMapPresentation maps, AreaId area) => ScreenPictureSheetComposer.Compose(
        [ScreenPictureSubject.Page("World.Background", maps.Screens.Page(MapScreenDefinitions.WorldBackground(area)), 32)],
        new ScreenCharacters(TileInkDepth.FourColours).Place(0, maps.WorldCharacters.BackgroundCharacters()), maps.Palettes.World(area));

    /// Lists the room map pictures' names.
    internal static IEnumerable<string> RoomMapFrameNames(InstalledAreaMapPresentation maps)
        => CellSubjects(maps).Select(subject => subject.Name).Concat(AreaIds.Zebes.Select(AreaMapPictures.RoomFrameName));
}
