/*
 * Converts the title, pause, menus, world map and Ceres haze colours to and from a versioned JSON
 * document of installed colour text. Extract takes the title palette and the static menu palettes,
 * adds the stock blue and red Ceres haze, formats every colour with InstalledColourText.Format and
 * serialises the document with ArtworkJson.Options. Read parses with the same options and rejects
 * any version other than the Version constant. It then requires one world map backdrop per Zebes
 * area and parses each colour on the fade scale. The results are assembled into a SceneColours
 * record.
 */
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Fx.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Title.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Frontend.Map.Artwork;
using SuperMetroid.Core.Fx.Artwork;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.AssetExtraction.Frontend.Map;

public sealed partial record SceneColourDocument : IStateGraphNode
{
    /// <summary>
    /// Extract writes the class's Version constant here, and Read rejects any other value.
    /// </summary>
    public required int Version { get; init; }
    public required string TitleBackdrop { get; init; }
    public required string PauseBackdrop { get; init; }
    public required string MenusBackdrop { get; init; }
    /// <summary>
    /// Keys are the installed area keys from AreaIdKeys.Installed and values are installed colour
    /// text; Read accepts only one entry for each Zebes area.
    /// </summary>
    public required Dictionary<string, string> WorldMapBackdrops { get; init; }
    public required string CeresHazeWhileRidleyLives { get; init; }
    public required string CeresHazeAfterRidleyDies { get; init; }
}

public static partial class SceneColourFiles
{
    public const string FileName = "scene-colours.json";
    /// <summary>
    /// Read compares for equality, so raising this makes files written with an earlier number
    /// unreadable.
    /// </summary>
    public const int Version = 3;

    /// <summary>The stock Ceres haze while Ridley lives: blue, at fade levels <c>(0, 0, 15)</c>.</summary>
    internal static RgbColor StockCeresHazeBlue => StockCeresHaze(CeresHazeColor.Blue);

    /// <summary>The stock Ceres haze once Ridley is dead: red, at fade levels <c>(15, 0, 0)</c>.</summary>
    internal static RgbColor StockCeresHazeRed => StockCeresHaze(CeresHazeColor.Red);

    /// <summary>
    /// Any value other than Blue or Red throws rather than falling back to a default tint.
    /// </summary>
    internal static RgbColor StockCeresHaze(CeresHazeColor color) => color switch
    {
        CeresHazeColor.Blue => new FadeLevelColour(0, 0, 15).ToColour(),
        CeresHazeColor.Red => new FadeLevelColour(15, 0, 0).ToColour(),
        _ => throw new ArgumentOutOfRangeException(nameof(color), color, "The Ceres haze is blue or red.")
    };

    /// <summary>
    /// Writes the scene colours: the title's backdrop, the static menus' backdrops (pause, menus and the world map's
    /// backdrop for each Zebes area) and the stock Ceres haze before and after Ridley's death.
    /// </summary>
    internal static byte[] Extract(TitlePalettePresentation title, MapStaticPalettes menus)
    {
        Ensure.NotNull(title);
        MenuBackdrops backdrops = Ensure.NotNull(menus).Backdrops();

        // Each colour here goes through InstalledColourText.Format, which Read undoes with
        // ParseOnFadeScale.
        SceneColourDocument document = new()
        {
            Version = Version,
            TitleBackdrop = InstalledColourText.Format(title.Backdrop),
            PauseBackdrop = InstalledColourText.Format(backdrops.Pause),
            MenusBackdrop = InstalledColourText.Format(backdrops.Menus),
            WorldMapBackdrops = ZebesAreas().ToDictionary(
                area => AreaIdKeys.Installed.Of(area),
                area => InstalledColourText.Format(backdrops.World(area))),
            CeresHazeWhileRidleyLives = InstalledColourText.Format(StockCeresHazeBlue),
            CeresHazeAfterRidleyDies = InstalledColourText.Format(StockCeresHazeRed)
        };
        // ArtworkJson.Options is the same option set Read passes to JsonAssetDocument.Read.
        return JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<SceneColourDocument>(ArtworkJson.Options));
    }

    /// <summary>Reads the scene colours back, resolving every installed colour.</summary>
    public static SceneColours Read(Stream json)
    {
        SceneColourDocument document = JsonAssetDocument
            .Read<SceneColourDocument>(json, ArtworkJson.Options, "scene colours");
        // An exact match is required, so neither older nor newer documents are accepted.
        if (document.Version != Version)
        {
            throw new InvalidDataException($"Scene colours require version {Version}.");
        }

        AreaId[] areas = ZebesAreas().ToArray();
        // The null test catches an explicit JSON null. Together with the per-area lookup below,
        // matching counts leave no room for extra keys: if every area is present and the counts
        // are equal, the keys are exactly the area keys.
        if (document.WorldMapBackdrops is null || document.WorldMapBackdrops.Count != areas.Length)
        {
            throw new InvalidDataException("Scene colours require the world map's backdrop for each of the six Zebes areas.");
        }

        Dictionary<AreaId, RgbColor> worldMap = [];
        foreach (AreaId area in areas)
        {
            if (!document.WorldMapBackdrops.TryGetValue(AreaIdKeys.Installed.Of(area), out string? colour))
            {
                throw new InvalidDataException($"Scene colours are missing the world map's backdrop for {area}.");
            }

            // The label names the area, so a parse failure points at the entry that failed, such
            // as the world map's backdrop for one area.
            worldMap.Add(area, Colour(colour, $"world map's {area} backdrop"));
        }

        return new SceneColours(
            Colour(document.TitleBackdrop, "title backdrop"),
            new MenuBackdrops(
                Colour(document.PauseBackdrop, "pause backdrop"),
                Colour(document.MenusBackdrop, "menus' backdrop"),
                worldMap),
            new CeresHazeTints(
                Colour(document.CeresHazeWhileRidleyLives, "Ceres haze while Ridley lives"),
                Colour(document.CeresHazeAfterRidleyDies, "Ceres haze once Ridley is dead")));
    }

    /// <summary>The Zebes areas, each with its own world map backdrop.</summary>
    private static IEnumerable<AreaId> ZebesAreas() => AreaIds.Zebes;

    /// <summary>
    /// The label is prefixed with "Scene colours' ", so errors read like "Scene colours' pause
    /// backdrop".
    /// </summary>
    internal static RgbColor Colour(string colour, string name) =>
        InstalledColourText.ParseOnFadeScale(colour, $"Scene colours' {name}");
}
