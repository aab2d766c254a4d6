using SuperMetroid.AssetExtraction.Areas.Escape;
using SuperMetroid.AssetExtraction.Areas.Ceres;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Frontend;
using SuperMetroid.AssetExtraction.Frontend.Intro;
using SuperMetroid.AssetExtraction.Frontend.Map;
using SuperMetroid.AssetExtraction.Frontend.Ending;
using SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork;
using SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Options.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Pause;
using SuperMetroid.AssetExtraction.Frontend.Title;
using SuperMetroid.AssetExtraction.Hud;
using SuperMetroid.AssetExtraction.Samus;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Escape.Artwork;
using SuperMetroid.Core.Frontend.Artwork;
using SuperMetroid.Core.Frontend.CeresCinematics;
using SuperMetroid.Core.Frontend.Title;
using SuperMetroid.Core.Samus.Artwork;

namespace SuperMetroid.AssetExtraction.Installation;

/// <summary>
///     The immutable sprite-sheet store: every sheet the runtime can load back,
///     composed atomically as one generation. Sheet zero is the escape timer.
/// </summary>
public static partial class SpriteSheetFiles
{
    /// <summary>
    /// This is the Ceres cinematic floor sheet's roster. FrameNames derives the frame names from
    /// it, so adding a shot here without a matching frame makes Load fail.
    /// </summary>
    static readonly IReadOnlyList<CeresFloorShot> CeresFloorShotOrder =
    [
        CeresFloorShot.Waver,
        CeresFloorShot.Static,
        CeresFloorShot.Drooping,
        CeresFloorShot.Standing,
        CeresFloorShot.Shell
    ];

    /// <summary>
    ///     Composes every sheet from the cartridge and installs them as one
    ///     sealed generation in the given directory.
    /// </summary>
    internal static InstalledSheetFamily Extract(ISnesAddressSpace bus, string content, string directory)
    {
        Ensure.NotNull(bus);
        // Blank or whitespace-only paths are rejected along with null.
        ArgumentException.ThrowIfNullOrWhiteSpace(content);
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);
        //
        // The compose table is bound once to the content directory and the
        // ending palettes imported from the cartridge.
        //
        SpriteSheetSourceCatalog sources = new(content, EndingPaletteImport.Read(bus));
        IReadOnlyList<SpriteSheetId> sheets = SpriteSheetDefinitions.Sheets;
        // Slot i belongs to sheets[i], and each parallel iteration writes only its own slot, so no
        // lock is needed. The escape timer's slot stays null until the sequential loop below fills
        // it.
        NamedComposedSheet[] composed = new NamedComposedSheet[sheets.Count];
        //
        // The sheets compose in parallel, each from its own immutable source
        // view; InstalledSheetFamily.Install writes the sealed generation
        // afterwards, so no half-written family is ever observable.
        //
        Parallel.For(0, sheets.Count, index =>
        {
            SpriteSheetId id = sheets[index];
            // The parallel body reads only the source catalog and never touches the bus; the
            // escape timer, the one sheet composed from the bus, is left for the sequential loop.
            if (id != SpriteSheetId.EscapeTimer)
            {
                composed[index] = new NamedComposedSheet(SpriteSheetDefinitions.FileNames[id], sources.Compose(id));
            }
        });
        //
        // The escape timer composes directly from the cartridge bus.
        //
        for (int index = 0; index < sheets.Count; index++)
        {
            SpriteSheetId id = sheets[index];
            if (id == SpriteSheetId.EscapeTimer)
            {
                composed[index] =
                    new NamedComposedSheet(SpriteSheetDefinitions.FileNames[id],
                        EscapeTimerSheetComposer.Compose(bus));
            }
        }

        // By here each slot has been written exactly once: the parallel loop covers every id
        // except the escape timer, and the loop above covers only that id.
        return InstalledSheetFamily.Install(directory, composed);
    }

    public static InstalledSpriteSheets Load(string directory)
    {
        SpriteSheetStore store = SpriteSheetStore.Open(directory);
        // Sheets collect here first, and the set is built only after all of them have passed the
        // exactness check.
        Dictionary<SpriteSheetId, SpriteSheet> sheets = new();
        //
        // Each sheet's frame names are the family's own declaration of what it
        // draws. A sheet is live only when it holds exactly those frames, so a
        // drifted roster fails here rather than silently casting nulls.
        //
        string content = Path.GetDirectoryName(Path.GetFullPath(directory))
                         ?? throw new ArgumentException($"Directory {directory} has no installation above it.",
                             nameof(directory));
        // These rosters are built at most once, and only if some sheet in the set needs them. The
        // map presentation is shared by several sheets. An exception from a factory is cached and
        // rethrown on every later Value.
        Lazy<IReadOnlyList<string>> body = new(() => SamusBodySheetComposer.FrameNames(content));
        Lazy<InstalledAreaMapPresentation> mapPresentation =
            new(() => MapPresentationFiles.Load(Path.Combine(content, "maps")));
        Lazy<InstalledProjectileFrameBindings> projectiles =
            new(() => ProjectileFrameBindingFile.LoadInstalled(Path.Combine(content, "projectiles")));
        foreach (SpriteSheetId id in SpriteSheetDefinitions.Sheets)
        {
            SpriteSheet sheet = store.Read(SpriteSheetDefinitions.FileNames[id]);
            if (!SpriteSheetFile.HoldsExactly(sheet, FrameNames(id, body, mapPresentation, projectiles)))
            {
                throw new InvalidDataException(
                    $"Sprite sheet {FrameFile(id)} does not hold exactly the frames its family draws.");
            }

            // Add throws on a repeated id, so a Sheets list naming one sheet twice fails here.
            sheets.Add(id, sheet);
        }

        // Floor binding reads through the finished set, so it can start only after every sheet has
        // been read and checked.
        InstalledSpriteSheets installed = new(sheets);
        //
        // The front-end floor shots bind when the catalog first reads their
        // sheets, so a sheet that composes but no longer binds — a frame moved
        // without its sheet following — fails here, in load order, naming the
        // missing shot, rather than much later from the composer.
        //
        foreach (SpriteSheetId sheet in FrontendFloorSheetComposer.Sheets)
        {
            //
            // The pose floors are typed by the pose, not the sprite animation,
            // so they bind and validate through their own catalog. Enumerating
            // every pose is what fails a missing frame in load order.
            //
            if (sheet == SpriteSheetId.TitleFloors)
            {
                foreach (TitleBabyPose pose in Enum.GetValues<TitleBabyPose>())
                {
                    // The result is discarded; the call is made for the failure it raises when a
                    // pose's frame does not bind.
                    _ = TitleFloors.Of(installed, pose);
                }

                continue;
            }

            // This uses the same roster as the exactness check, so every frame a floor sheet holds
            // must also bind as a shot.
            foreach (string frame in FrameNames(sheet, body, mapPresentation, projectiles))
            {
                _ = FloorShots.Of(installed, sheet, frame);
            }
        }

        return installed;
    }

    internal static IEnumerable<string> FrameNames(SpriteSheetId sheet, Lazy<IReadOnlyList<string>> body,
        Lazy<InstalledAreaMapPresentation> maps,
        Lazy<InstalledProjectileFrameBindings> projectiles)
    {
        // Each sheet's roster comes from its composer or presentation format. An id with no arm
        // throws instead of being treated as empty, so a newly added sheet fails Load until it is
        // given a roster.
        return sheet switch
        {
            SpriteSheetId.IntroScenePictures => IntroScenePictureSheetComposer.FrameNames,
            //
            // The narration strip frames are the single source for the
            // composition, the sheet, and the session validation.
            //
            SpriteSheetId.IntroNarrationPictures => IntroNarrationPictureSheetComposer.FrameNames,
            SpriteSheetId.CeresCinematicPictures => CeresCinematicPictureSheetComposer.FrameNames,
            SpriteSheetId.EndingPictures1 or SpriteSheetId.EndingPictures2 or SpriteSheetId.EndingPictures3
                or SpriteSheetId.EndingPictures4 =>
                EndingPictureSheetComposer.FrameNames(sheet),
            SpriteSheetId.TitleFloors => TitleFloorTileDefinitions.BabyPoses.Select(TitleFloors.BabyFrameName)
                .Prepend("floor"),
            SpriteSheetId.CeresCinematicFloors => CeresFloorShotOrder.Select(CeresFloors.FrameName),
            SpriteSheetId.ProceduralFloors or SpriteSheetId.FileSelectFloors or SpriteSheetId.GameOptionsFloors
                or SpriteSheetId.GameOverFloors or SpriteSheetId.PauseFloors => new[] { "floor" },
            SpriteSheetId.EscapeTimer => EscapeTimerLayoutDefinitions.Glyphs.Select(EscapeTimerComposition.FrameName),
            SpriteSheetId.SamusGrapple => GrappleSheetComposer.Frames,
            SpriteSheetId.SamusBody => body.Value,
            SpriteSheetId.SamusOverlay => SamusOverlaySheetComposer.Frames,
            SpriteSheetId.SamusAtmosphere => SamusAtmosphereSheetComposer.Frames,
            SpriteSheetId.SamusDeath => SamusDeathSheetComposer.Frames,
            SpriteSheetId.GameOverContinueTranslations => GameOverPresentationFormat.SpriteNames.ToArray(),
            SpriteSheetId.FileSelectPanels => FileSelectPresentationFormat.SheetFrames,
            SpriteSheetId.GameOptionsPanels => GameOptionsPresentationFormat.SheetFrames,
            SpriteSheetId.MapSprites => MapSpriteArtwork.SheetFrames,
            SpriteSheetId.PauseComposites => PauseSheetComposer.FrameNames(maps.Value),
            SpriteSheetId.GameplayHud => HudImageSheet.PauseFrameNames(maps.Value.Game),
            SpriteSheetId.MenuPictures => MenuPictureSheet.FrameNames(),
            SpriteSheetId.MapGameMaps => MapPictureSheets.RoomMapFrameNames(maps.Value),
            SpriteSheetId.PausePictures => PausePictureSheet.FrameNames(maps.Value),
            SpriteSheetId.SamusTilesForeground or SpriteSheetId.CrateriaTilesForeground
                or SpriteSheetId.BrinstarTilesForeground or SpriteSheetId.NorfairTilesForeground
                or SpriteSheetId.MaridiaTilesForeground or SpriteSheetId.TourianTilesForeground =>
                new[] { "World.Foreground" },
            SpriteSheetId.SamusTilesBackground or SpriteSheetId.CrateriaTilesBackground
                or SpriteSheetId.BrinstarTilesBackground or SpriteSheetId.NorfairTilesBackground
                or SpriteSheetId.MaridiaTilesBackground or SpriteSheetId.TourianTilesBackground =>
                new[] { "World.Background" },
            SpriteSheetId.FrontendGraphics => TitleSheetComposer.FrameNames(),
            SpriteSheetId.IntroGraphics => IntroSpriteSheetComposer.FrameNames(),
            SpriteSheetId.IntroCeresFlight => IntroSpriteSheetComposer.CeresFlightFrameNames(),
            SpriteSheetId.IntroCeresDestruction => IntroSpriteSheetComposer.CeresDestructionFrameNames(),
            SpriteSheetId.IntroZebesReveal => IntroSpriteSheetComposer.ZebesRevealFrameNames(),
            SpriteSheetId.EndingGenericGraphics or SpriteSheetId.EndingMessageLettersA
                or SpriteSheetId.EndingMessageLettersB or SpriteSheetId.EndingCrateriaGraphics
                or SpriteSheetId.EndingCeresRidleyGraphics =>
                EndingSpriteSheetComposer.FrameNames(sheet),
            SpriteSheetId.FrontendSpriteAnimationPatterns or SpriteSheetId.IntroSpriteAnimationPatterns
                or SpriteSheetId.EndingSpriteAnimationPatterns or SpriteSheetId.MapSpriteAnimationPatterns
                or SpriteSheetId.HudSpriteAnimationPatterns or SpriteSheetId.EscapeTimerAnimationPatterns
                or SpriteSheetId.SamusGraphics or SpriteSheetId.SamusBombGraphics
                or SpriteSheetId.SamusPowerBombGraphics or SpriteSheetId.SamusCrystalFlashGraphics
                or SpriteSheetId.SamusMorphGraphics or SpriteSheetId.SamusRipBombGraphics
                or SpriteSheetId.SamusRipPowerBombGraphics or SpriteSheetId.SamusDamageEffectGraphics
                or SpriteSheetId.InstalledToolGraphics =>
                ProjectileSheetComposer.Frames(sheet, projectiles.Value),
            _ => throw new ArgumentOutOfRangeException(nameof(sheet), sheet, "Undefined sprite sheet.")
        };
    }

    /// <summary>
    /// This is used only to name the offending file in the load error.
    /// </summary>
    internal static string FrameFile(SpriteSheetId sheet)
    {
        return SpriteSheetStore.FrameFile(SpriteSheetDefinitions.FileNames[sheet]);
    }
}
