using System.Collections.Frozen;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Areas.Ceres;
using SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Ending;
using SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Title;
using SuperMetroid.AssetExtraction.Frontend.Title.Artwork;
using SuperMetroid.AssetExtraction.Fx;
using SuperMetroid.AssetExtraction.Fx.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.CeresCinematics;
using SuperMetroid.Core.Frontend.Ending;
using SuperMetroid.Core.Frontend.Title;
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.AssetExtraction.Frontend;

/// <summary>
/// Composes the sprite sheet each frontend floor is, from the decompressed maps and
/// characters, through the composer every room burns its floor down with.
/// </summary>
static partial class FrontendFloorSheetComposer
{
    /// <summary>
    /// The floors: the title screen, the Ceres cinematic, the ending's three escape
    /// scenes, the flyaway and the reward icon.
    /// </summary>
    static readonly FrontendFloor[] Floors =
    [
        new(SpriteSheetId.FrontendTitleFloor, sources => Title(sources.Maps.TitleGraphics, sources.Maps.TitlePalette)),
        new(SpriteSheetId.FrontendCeresCinematicFloor, sources => Ceres(sources.Intro, sources.Maps.RoomPaletteFx)),
        new(SpriteSheetId.FrontendEndingFloorSideCloudEscape, sources => EndingShaded(
            EndingScene(sources,
                EndingFloorSceneId.SideCloudEscape, EndingPaletteId.Escape), sources, EndingFloorShot.SideCloudEscape)),
        new(SpriteSheetId.FrontendEndingFloorTopAndBottomCloudEscape, sources => EndingShaded(
            EndingScene(sources,
                EndingFloorSceneId.TopAndBottomCloudEscape, EndingPaletteId.Escape), sources, EndingFloorShot.TopAndBottomCloudEscape)),
        new(SpriteSheetId.FrontendEndingFloorPlanetExplosion, sources => EndingShaded(
            EndingScene(sources,
                EndingFloorSceneId.PlanetExplosion, EndingPaletteId.Explosion), sources, EndingFloorShot.PlanetExplosion)),
        new(SpriteSheetId.FrontendEndingFloorFlyaway, sources =>
            EndingShaded(Flyaway(sources.Intro.FlightCharacters, sources.EndingPalettes), sources, EndingFloorShot.Flyaway)),
        new(SpriteSheetId.FrontendEndingFloorRewardIcon, sources =>
            EndingShaded(RewardIcon(sources.EndingMode7, sources.EndingPalettes), sources, EndingFloorShot.RewardIcon)),
    ];

    /// <summary>
    /// The sheet every composed floor goes to, and the composition behind it.
    /// </summary>
    static readonly FrozenDictionary<SpriteSheetId, Func<ScreenTileSources, ComposedSpriteSheet>> Composers
        = Floors.ToFrozenDictionary(floor => floor.Sheet, floor => floor.Compose);

    /// <summary>
    /// The sheets the frontend floors compose, in their order.
    /// </summary>
    internal static IReadOnlyList<SpriteSheetId> Sheets { get; } = [.. Floors.Select(floor => floor.Sheet)];

    /// <summary>
    /// The composition a frontend floor's sheet is, marked shown whole where the
    /// floor repeats.
    /// </summary>
    internal static ComposedSpriteSheet Compose(SpriteSheetId sheet, ScreenTileSources sources)
    {
        Ensure.NotNull(sources);

        if (!Composers.TryGetValue(sheet, out var create))
        {
            throw new ArgumentOutOfRangeException(nameof(sheet), sheet, "The sheet holds no frontend floor.");
        }

        // The repeat mark always comes from RepeatingFloors, whatever the composition set.
        return create(sources) with { ShownWhole = RepeatingFloors.Repeats(sheet) };
    }

    /// <summary>
    /// The title screen's Mode 7 floor and the Baby Metroid resting in it - the floor
    /// without it, then one composed picture per pose - in the palette the screen loads.
    /// </summary>
    internal static ComposedSpriteSheet Title(TitleGraphicsCharacters graphics, TitlePalettePresentation palette)
    {
        var assets = Ensure.NotNull(graphics);

        // The title copies exactly 4096 map bytes, 16384 character bytes and three 256-byte baby
        // pages; shorter streams are refused here rather than copied short.
        if (assets.FloorMap.Length < 4096)
        {
            throw new InvalidDataException("Title Mode 7 map stream is shorter than the map the title loads.");
        }

        if (assets.FloorCharacters.Length < 16384)
        {
            throw new InvalidDataException("Title Mode 7 character stream is shorter than the characters the title loads.");
        }

        if (assets.BabyCharacters.Length < 768)
        {
            throw new InvalidDataException("Title baby-Metroid stream is missing an animation page.");
        }

        // The screen's full map: the title's map in its top rows, empty cells below it.
        var map = new byte[128 * 128];
        // 0xFF filler lies outside 224 to 227, so BabyCells finds only cells from the title's own
        // map.
        Array.Fill(map, (byte)0xFF);
        // 4096 cells fill the top 32 rows of 128.
        assets.FloorMap[..4096].CopyTo(map);

        // The Mode 7 characters the map reads, with the Baby Metroid's page cleared.
        var characters = new byte[16384];
        assets.FloorCharacters[..16384].CopyTo(characters);
        // Map cells 224 to 227 read these 256 bytes (224 × 64 = 14336, four characters of 64
        // bytes), so the floor frame shows no Baby Metroid and each pose fills the page in again.
        characters.AsSpan(14336, 256).Clear();

        var cells = BabyCells(map);
        var lava = new byte[cells.Columns * cells.Rows];

        for (var row = 0; row < cells.Rows; row++)
        {
            // Row by row, since map rows are 128 cells apart while lava rows are Columns apart.
            map.AsSpan((cells.Top + row) * 128 + cells.Left, cells.Columns).CopyTo(lava.AsSpan(row * cells.Columns));
        }

        // The floor without the Baby Metroid, then one frame per pose: the cells it
        // covers, with the pose's animation page in the characters.
        var frames = new List<FloorSheetComposer.FloorPicture>
        {
            FloorSheetComposer.Whole("floor", map, characters),
        };

        foreach (var pose in Ensure.EveryMemberOnce(TitleFloorTileDefinitions.BabyPoses))
        {
            // Each pose writes into its own copy, so no pose's page leaks into the floor frame or
            // into another pose.
            var posed = characters.ToArray();
            // A page index above 2 runs past the 768 bytes checked above, and Slice throws.
            assets.BabyCharacters.Slice(TitleFloorTileDefinitions.BabyPages[pose] * 256, 256).CopyTo(posed.AsSpan(
                14336));
            // Pose frames hold only the rectangle's cells, placed at its left and top.
            frames.Add(new(TitleFloors.BabyFrameName(pose), lava, cells.Columns, cells.Left, cells.Top, posed));
        }

        var image = FloorSheetComposer.Compose(frames, ScreenPaletteColours.TitleColours(palette));
        var shades = new List<SheetShade>();

        // Each floor light adds the shades of both brightness fills for its effect.
        foreach (var effect in TitleSheetInks.FloorLights)
        {
            shades.AddRange(PaletteFxScreenShades.Of(
                [ColourEffectId.FillBrightnessB, ColourEffectId.FillBrightnessA],
                effect, TitleSheetInks.FloorLight(effect), palette));
        }

        return image with
        {
            Manifest = image.Manifest with { Shades = SheetShade.Documents(shades) },
        };
    }

    /// <summary>
    /// The rectangle of map cells the Baby Metroid's tiles cover on the title floor.
    /// </summary>
    static BabyCellRectangle BabyCells(byte[] map)
    {
        // Each cell that reads a Baby Metroid character; cell % 128 is its column and cell / 128
        // its row.
        var baby = Enumerable.Range(0, map.Length)
            .Where(cell => map[cell] is >= 224
                and < 228)
            .ToArray();

        ImageRowRun RunOf(int cell) => new(cell % 128, cell % 128);

        if (baby.Length == 0)
        {
            throw new InvalidDataException("The title floor's map shows no cell of the Baby Metroid.");
        }

        // Seeding with the first cell keeps the box from ever being empty; an empty list has
        // already thrown.
        var content = ImageContentBox.OfRow(RunOf(baby[0]), baby[0] / 128);

        foreach (var cell in baby.Skip(1))
        {
            content = content.Including(RunOf(cell), cell / 128);
        }

        // Right and Bottom are inclusive, so cells in columns 60 to 63 give 4 columns.
        return new(content.Left, content.Top, content.Right - content.Left + 1, content.Bottom - content.Top + 1);
    }

    /// <summary>
    /// The map cells, in columns and rows, the Baby Metroid's tiles cover.
    /// </summary>
    readonly record struct BabyCellRectangle(int Left, int Top, int Columns, int Rows);

    /// <summary>
    /// The Ceres Station cinematic's Mode 7 floor, in the flight's palette - one
    /// composed picture per shot, shaded by the engine and the navigation lights.
    /// </summary>
    internal static ComposedSpriteSheet Ceres(ImportIntroCinematicArtwork intro, IPaletteFxColorSource paletteFx)
    {
        var artwork = Ensure.NotNull(intro);
        return Ceres(artwork.FlightCharacters, artwork.CeresDestructionMaps, artwork.FlightPalette, paletteFx);
    }

    internal static ComposedSpriteSheet Ceres(CeresFlightCharacters flight, CeresDestructionMaps destruction,
        CeresFlightPalette colours, IPaletteFxColorSource paletteFx)
    {
        Ensure.NotNull(flight);
        Ensure.NotNull(destruction);
        Ensure.NotNull(colours);
        Ensure.NotNull(paletteFx);

        if (flight.FloorCharacters.Span.Length < 16384)
        {
            throw new InvalidDataException("The Ceres flight's Mode 7 characters are shorter than the scenes load.");
        }

        // Five views of 768 bytes each (six map rows of 128) make 3840.
        if (flight.FloorMaps.Length + destruction.Views.Length < 3840)
        {
            throw new InvalidDataException("The Ceres cinematics' floor views are shorter than the scenes load.");
        }

        // The flight's floor views, and the destruction views after them.
        var map = new byte[3840];
        flight.FloorMaps.Span.CopyTo(map);
        // The destruction views fill what the flight's views leave; with 1536 flight bytes, 2304
        // come from destruction.
        destruction.Views.Span[..(3840 - flight.FloorMaps.Length)].CopyTo(map.AsSpan(flight.FloorMaps.Length));
        var characters = flight.FloorCharacters.Span[..16384].ToArray();

        // The station over plain sky: the third and fourth views. Falling, the first
        // view and the last lie over it; fallen, the second view takes the first's place.
        var station = CeresStationScreen();
        // Bytes 1536 to 3071 are the third and fourth views, laid over the top twelve rows.
        map.AsSpan(1536, 1536).CopyTo(station);

        var stationFall = FallenCompositeMap(map, station, 0);
        // A clone, so laying the second view over it leaves the falling map unchanged.
        var stationFallen = (byte[])stationFall.Clone();
        // Offset 768 is the second view, in the first view's place.
        map.AsSpan(768, 768).CopyTo(stationFallen);

        var image = FloorSheetComposer.Compose([
            FloorSheetComposer.Whole(CeresFloors.FrameName(CeresFloorShot.Flight),
                StationComposite(map, 0), characters),
            FloorSheetComposer.Whole(CeresFloors.FrameName(CeresFloorShot.AfterFlight),
                StationComposite(map, 768), characters),
            FloorSheetComposer.Whole(CeresFloors.FrameName(CeresFloorShot.Station), station, characters),
            FloorSheetComposer.Whole(CeresFloors.FrameName(CeresFloorShot.StationFalling), stationFall, characters),
            FloorSheetComposer.Whole(CeresFloors.FrameName(CeresFloorShot.StationFallen), stationFallen, characters),
        ], colours.Colours.AsSpan());

        // The engine's shades and the floor's navigation lights, as the palette
        // effects drive them.
        return image with
        {
            Manifest = image.Manifest with
            {
                Shades = SheetShade.Documents([
                    .. CeresSheetInks.EngineShades(paletteFx),
                    .. CeresSheetInks.FloorNavigationLightShades(paletteFx),
                ]),
            },
        };
    }

    /// <summary>
    /// The shades are replaced, not added to, with those of this shot's scenery alone.
    /// </summary>
    static ComposedSpriteSheet EndingShaded(ComposedSpriteSheet floor, ScreenTileSources sources,
        EndingFloorShot shot) => floor with
        {
            Manifest = floor.Manifest with
            {
                Shades = SheetShade.Documents(EndingScreenShades.Scenery(
                    EndingScreenShades.Screen(sources.EndingPalettes, sources.Maps.RoomPaletteFx),
                    [EndingFloorDefinitions.Scenery[shot]])),
            },
        };

    static ComposedSpriteSheet EndingScene(ScreenTileSources sources, EndingFloorSceneId scene,
        EndingPaletteId palette)
    {
        var map = sources.EndingMode7[scene].Map.Span;
        var assembled = new byte[128 * 128];
        map.CopyTo(assembled);
        // Offset 8192 is row 64, so the scene's map shows in both halves of the floor; cells it
        // doesn't reach stay 0.
        map.CopyTo(assembled.AsSpan(8192));

        return FloorSheetComposer.Compose([
            FloorSheetComposer.Whole("floor", assembled, sources.EndingMode7[scene].Characters.Span),
        ], ScreenPaletteColours.EndingColours(sources.EndingPalettes, palette));
    }

    static ComposedSpriteSheet Flyaway(CeresFlightCharacters flight, EndingPaletteSet palettes)
    {
        var characters = Ensure.NotNull(flight).FloorCharacters.Span;

        if (characters.Length < 16384 || flight.FloorMaps.Length < 768)
        {
            throw new InvalidDataException("The flight's floor is shorter than the flyaway loads.");
        }

        var empty = new byte[16384];
        // Fills with the same character as the plain sky, so only the first view's six rows differ
        // from it.
        Array.Fill(empty, (byte)140);
        flight.FloorMaps.Span[..768].CopyTo(empty);

        return FloorSheetComposer.Compose([
            FloorSheetComposer.Whole("floor", empty, characters[..16384]),
        ], ScreenPaletteColours.EndingColours(palettes, EndingPaletteId.Escape));
    }

    static ComposedSpriteSheet RewardIcon(EndingFloorCharacters mode7, EndingPaletteSet palettes)
    {
        var characters = mode7.RewardIcon.Bytes.Span;
        var map = mode7.RewardIcon.Map.Span;

        // 16 × 32 × 64 = 32768 bytes, two for each of the 16384 cells read below.
        if (map.Length < 128 * 128 || characters.Length < 16 * 32 * 64)
        {
            throw new InvalidDataException("The reward icon's artwork is shorter than its chunks load.");
        }

        var pictures = new byte[128 * 128];

        for (var cell = 0; cell < pictures.Length; cell++)
        {
            // Only the second byte of each pair goes into the characters the floor reads.
            pictures[cell] = characters[cell * 2 + 1];
        }

        return FloorSheetComposer.Compose([
            FloorSheetComposer.Whole("floor", map[..(128 * 128)], pictures),
        ],
            ScreenPaletteColours.EndingColours(palettes, EndingPaletteId.PostCredits));
    }

    /// <summary>
    /// A Mode 7 floor of plain sky.
    /// </summary>
    internal static byte[] CeresStationScreen()
    {
        var screen = new byte[128 * 128];
        Array.Fill(screen, (byte)140);
        return screen;
    }

    internal static byte[] StationComposite(ReadOnlySpan<byte> views, int start)
    {
        var composite = CeresStationScreen();
        // One 768-byte view over the top six rows, with sky below.
        views.Slice(start, 768).CopyTo(composite);
        return composite;
    }

    /// <summary>
    /// The station with the view at <paramref name="upper"/> over its first view, and
    /// the last destruction view over its second.
    /// </summary>
    internal static byte[] FallenCompositeMap(ReadOnlySpan<byte> views, byte[] station, int upper)
    {
        var fallen = (byte[])station.Clone();
        views.Slice(upper, 768).CopyTo(fallen);
        // Offset 3072 is the last of the five views, placed in rows 6 to 11.
        views.Slice(3072, 768).CopyTo(
            fallen.AsSpan(768));
        return fallen;
    }
}
