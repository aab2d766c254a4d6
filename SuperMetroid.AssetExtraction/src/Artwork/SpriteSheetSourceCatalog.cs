/*
 * Maps each sprite sheet id to a deferred builder, so a request for one sheet reads only the
 * source files that sheet needs. The constructor records directory paths and wraps each loader in
 * a Lazy, then fills two tables: one of sheets composed whole by dedicated code, and one of part
 * sources. Compose looks in the first table and otherwise builds from the second with palette 0
 * and in-front depth. Data once loaded is shared by every later sheet built from the same catalog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SuperMetroid.AssetExtraction.Areas.Ceres;
using SuperMetroid.AssetExtraction.Frontend;
using SuperMetroid.AssetExtraction.Frontend.Ending;
using SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Intro;
using SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Map;
using SuperMetroid.AssetExtraction.Frontend.Pause;
using SuperMetroid.AssetExtraction.Hud;
using SuperMetroid.AssetExtraction.Installation;
using SuperMetroid.AssetExtraction.Samus;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Artwork;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>Loads decoded source files for a requested sheet only.</summary>
internal sealed partial class SpriteSheetSourceCatalog : IStateGraphNode
{
    /// <summary>
    /// These ids share one ending composer; PartSheets adds a part-sources entry for each of them.
    /// </summary>
    private static readonly SpriteSheetId[] EndingSpriteSheets =
    [
        SpriteSheetId.EndingSceneSprites1,
        SpriteSheetId.EndingSceneSprites2,
        SpriteSheetId.EndingSceneSprites3,
        SpriteSheetId.EndingSceneSprites4,
        SpriteSheetId.EndingCrawlSprites
    ];

    /// <summary>
    /// Each Lazy runs its loader on the first read of Value and reuses the result afterwards; with
    /// the default thread-safety mode, concurrent first reads load only once and a loader exception
    /// is cached and rethrown on later reads.
    /// </summary>
    private readonly Lazy<SamusSheetInputs> samus;
    private readonly Lazy<ImportAreaMapPresentation> maps;
    private readonly Lazy<ImportIntroCinematicArtwork> intro;
    private readonly Lazy<ImportEndingObjectArtwork> ending;
    /// <summary>
    /// Supplied by the caller and passed through unchanged, so unlike the other sources it is never
    /// loaded here.
    /// </summary>
    private readonly EndingPaletteSet endingPalettes;
    private readonly Lazy<EndingFloorCharacters> endingMode7;
    /// <summary>
    /// Sheets built whole by dedicated composers; an id here takes precedence in Compose over the
    /// same id in the parts table.
    /// </summary>
    private readonly Dictionary<SpriteSheetId, Func<ComposedSpriteSheet>> _painted;
    /// <summary>
    /// Part sources used by Compose's fallback path and returned directly by For.
    /// </summary>
    private readonly Dictionary<SpriteSheetId, Func<SpriteSheetSources>> _parts;
    private const int DefaultPalette = 0;
    private const ActorDepth DefaultDepth = ActorDepth.InFront;

    internal SpriteSheetSourceCatalog(string content, EndingPaletteSet endingColours)
    {
        // Only the root path is checked here; since every load is deferred, missing or bad files
        // surface on the first Compose or For that needs them.
        ArgumentException.ThrowIfNullOrWhiteSpace(content);
        endingPalettes = Ensure.NotNull(endingColours, nameof(endingColours));
        samus = new(() => SamusSheetInputs.Load(content));
        string map = Path.Combine(content, "maps");
        string introDirectory = Path.Combine(content, "intro-cinematic");
        // For the ending folders ImportDataDirectory.Of runs now, whereas for maps and intro it
        // runs inside the deferred loaders.
        string endingImportData = ImportDataDirectory.Of(Path.Combine(content, "ending-objects"));
        string endingMode7ImportData = ImportDataDirectory.Of(Path.Combine(content, "ending-mode7"));
        maps = new(() => MapPresentationFiles.LoadForImport(map, ImportDataDirectory.Of(map)));
        intro = new(() => IntroCinematicArtworkFiles.LoadForImport(introDirectory, ImportDataDirectory.Of(introDirectory)));
        ending = new(() => EndingObjectArtworkFiles.LoadForImport(endingImportData));
        endingMode7 = new(() => EndingMode7ArtworkFiles.LoadForImport(endingMode7ImportData));
        // Building the tables only creates delegates; no files are read yet.
        _painted = PaintedSheets();
        _parts = PartSheets();
    }

    /// <summary>
    /// An id found in neither table makes For's indexer throw KeyNotFoundException.
    /// </summary>
    internal ComposedSpriteSheet Compose(SpriteSheetId sheet)
    {
        return _painted.TryGetValue(sheet, out Func<ComposedSpriteSheet>? painted)
            ? painted()
            : SpriteSheetComposer.Compose(For(sheet), DefaultPalette, DefaultDepth);
    }

    private Dictionary<SpriteSheetId, Func<ComposedSpriteSheet>> PaintedSheets()
    {
        Dictionary<SpriteSheetId, Func<ComposedSpriteSheet>> result = new()
        {
            [SpriteSheetId.HudPause] = () => HudImageSheet.ComposePause(maps.Value),
            [SpriteSheetId.FrontendMenuPicturesBaseline] = () => MenuPictureSheet.Compose(maps.Value),
            [SpriteSheetId.FrontendRoomMapPictures] = () => MapPictureSheets.ComposeRoomMap(maps.Value),
            [SpriteSheetId.FrontendPausePictures] = () => PausePictureSheet.Compose(maps.Value),
            [SpriteSheetId.IntroCeresCinematicPictures] = () => CeresCinematicPictureSheetComposer.Compose(intro.Value),
            [SpriteSheetId.IntroScenePictures] = () => IntroScenePictureSheetComposer.Compose(intro.Value, maps.Value.RoomPaletteFx),
            [SpriteSheetId.IntroNarrationPictures] = () => IntroNarrationPictureSheetComposer.Compose(intro.Value, maps.Value.IntroFont)
        };

        // Dictionary.Add throws on a repeated key, so an id listed both here and in another entry
        // fails when the catalog is constructed.
        foreach ((AreaId area, SpriteSheetId foreground) in ScreenPictureSheetDefinitions.AreaMapForegrounds)
        {
            result.Add(foreground, () => MapPictureSheets.ComposeWorldForeground(maps.Value, area));
        }

        foreach ((AreaId area, SpriteSheetId background) in ScreenPictureSheetDefinitions.AreaMapBackgrounds)
        {
            result.Add(background, () => MapPictureSheets.ComposeWorldBackground(maps.Value, area));
        }

        foreach (SpriteSheetId floor in FrontendFloorSheetComposer.Sheets)
        {
            // A foreach variable is fresh on each iteration, so each delegate captures its own
            // sheet id.
            result.Add(floor, () => FrontendFloorSheetComposer.Compose(floor,
                ScreenTiles()));
        }

        foreach (SpriteSheetId pictures in EndingPictureSheetComposer.Sheets)
        {
            result.Add(pictures, () => EndingPictureSheetComposer.Compose(pictures,
                ScreenTiles()));
        }
        return result;
    }

    /// <summary>
    /// Passing accessors instead of values lets the floor and ending-picture composers trigger only
    /// the loads they actually call; a new wrapper is created per call, but the Lazy fields behind
    /// it are shared.
    /// </summary>
    private ScreenTileSources ScreenTiles() => new(
        () => maps.Value,
        () => intro.Value,
        () => ending.Value,
        () => endingPalettes,
        () => endingMode7.Value);

    /// <summary>
    /// Painted-only ids are not in this table, so calling For with one of them throws
    /// KeyNotFoundException.
    /// </summary>
    internal SpriteSheetSources For(SpriteSheetId sheet) => _parts[sheet]();

    private Dictionary<SpriteSheetId, Func<SpriteSheetSources>> PartSheets()
    {
        Dictionary<SpriteSheetId, Func<SpriteSheetSources>> result = new()
        {
            [SpriteSheetId.FrontendGameOverScreen] = () => GameOverSheetComposer.Sources(maps.Value),
            [SpriteSheetId.FrontendFileSelectScreen] = () => FileSelectSheetComposer.Sources(maps.Value),
            [SpriteSheetId.FrontendGameOptionsScreen] = () => GameOptionsSheetComposer.Sources(maps.Value),
            [SpriteSheetId.FrontendMapScreen] = () => MapSpriteSheetComposer.Sources(maps.Value),
            [SpriteSheetId.FrontendPauseScreen] = () => PauseSheetComposer.Sources(maps.Value),
            [SpriteSheetId.FrontendTitleScreen] = () => TitleSheetComposer.Sources(maps.Value),
            [SpriteSheetId.IntroCeresCinematic] = () => IntroSpriteSheetComposer.Sources(intro.Value),
            [SpriteSheetId.IntroCeresFlight] = () => IntroSpriteSheetComposer.CeresFlightSources(
                intro.Value.FlightCharacters, intro.Value.FlightPalette, maps.Value.RoomPaletteFx),
            [SpriteSheetId.IntroCeresDestruction] = () => IntroSpriteSheetComposer.CeresDestructionSources(intro.Value),
            [SpriteSheetId.IntroZebesReveal] = () => IntroSpriteSheetComposer.ZebesRevealSources(
                intro.Value, maps.Value.RoomPaletteFx)
        };
        foreach (SpriteSheetId sprites in EndingSpriteSheets)
        {
            // Besides the ending objects, each of these sheets reads the ending font and palette
            // effects from the map presentation, so building one loads both source sets.
            result.Add(sprites, () => EndingSpriteSheetComposer.Sources(
                sprites, ending.Value, endingPalettes, maps.Value.EndingFont, maps.Value.RoomPaletteFx));
        }

        // The Samus ids come from the keys of SamusSheetSources.Sheets; any id already added above
        // makes Add throw during construction.
        foreach (SpriteSheetId samusSheet in SamusSheetSources.Sheets.Keys)
        {
            result.Add(samusSheet, () => SamusSheetSources.For(samus.Value, samusSheet));
        }
        return result;
    }
}
