/*
 * Holds the colour tables for the Ceres Ridley fight and resolves single colours from them by
 * index, shade, step or health band. The main catalog wraps each supplied array, or each keyed set
 * of rows, with fixed size arguments and a descriptive label, then passes every lookup to that
 * wrapper. The floor catalog does the same for one table of zoom steps. Two static classes name
 * the JSON files for floor colours and getaway boost delays, each with a format version.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Areas.Ceres;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.Ridley;

namespace SuperMetroid.AssetExtraction.Bosses.Ridley.Artwork;

public sealed partial class CeresRidleyColorCatalog
{
    private readonly InstalledColourRows start;
    private readonly InstalledColourRows eyeFade;
    private readonly InstalledColourRows bodyFade;
    private readonly InstalledKeyedColourRows<RidleyHealthShade> health;
    private readonly InstalledColourRows alarm;
    private readonly InstalledColourRows retreatBg;
    private readonly InstalledColourRows retreatShared;
    private readonly Dictionary<CeresBabyShade, InstalledColourRows> baby;

    internal CeresRidleyColorCatalog(RgbColor[] start, RgbColor[][] eyeFade, RgbColor[][] bodyFade, IReadOnlyDictionary<RidleyHealthShade, RgbColor[]> health, RgbColor[][] alarm, CeresRidleyRetreatColours retreat, CeresBabyShadeColours baby)
    {
        this.start = new InstalledColourRows(start, 32, "Ceres Ridley start");
        this.eyeFade = new InstalledColourRows(eyeFade, 16, 3, "Ceres Ridley eye fade");
        this.bodyFade = new InstalledColourRows(bodyFade, 16, 11, "Ceres Ridley body fade");
        // Health rows are keyed by band rather than by position, and the band order is supplied by
        // LeastHurtFirst.
        this.health = new InstalledKeyedColourRows<RidleyHealthShade>(health, RidleyHealthShadeDefinitions.LeastHurtFirst, 14, "Ceres Ridley health");
        this.alarm = new InstalledColourRows(alarm, 16, 3, "Ceres Ridley alarm");
        // Only the retreat argument is null-checked here, because its Background and Shared
        // members are read directly on the next lines.
        Ensure.NotNull(retreat, nameof(retreat));
        retreatBg = new InstalledColourRows(retreat.Background, 15, "Ceres Ridley retreat BG");
        retreatShared = new InstalledColourRows(retreat.Shared, 8, "Ceres Ridley retreat shared");
        // One entry is built for each defined CeresBabyShade value, so baby.Of is called once per
        // shade while the catalog is being constructed.
        this.baby = Enum.GetValues<CeresBabyShade>().ToDictionary(shade => shade, shade => new InstalledColourRows(baby.Of(shade), 15, $"Ceres Ridley Baby {shade}"));
    }

    public RgbColor ResolveRetreatBg(int color) => retreatBg.Colour(color);
    public RgbColor ResolveRetreatShared(int color) => retreatShared.Colour(color);
    internal RgbColor ResolveStart(int color) => start.Colour(color);
    internal RgbColor ResolveEyeFade(int shade, int color) => eyeFade.Colour(shade, color);
    internal RgbColor ResolveBodyFade(int shade, int color) => bodyFade.Colour(shade, color);
    internal RgbColor ResolveHealth(RidleyHealthShade band, int color) => health.Colour(band, color);
    internal RgbColor ResolveAlarm(int step, int color) => alarm.Colour(step, color);
    /// <summary>
    /// A shade cast from an undefined number, such as (CeresBabyShade)99, has no dictionary entry,
    /// so the lookup throws ArgumentOutOfRangeException instead of returning a colour.
    /// </summary>
    internal RgbColor ResolveBaby(CeresBabyShade shade, int color) => baby.TryGetValue(shade, out var rows) ? rows.Colour(color) : throw new ArgumentOutOfRangeException(nameof(shade), shade, "Undefined Ceres Baby shade.");
}

public sealed partial class CeresRidleyFloorColorCatalog
{
    private readonly InstalledColourRows steps;

    /// <summary>
    /// The zoom-step rows are wrapped with fixed size arguments and the label "Ceres Ridley zoom".
    /// </summary>
    internal CeresRidleyFloorColorCatalog(RgbColor[][] steps) =>
        this.steps = new(steps, 9, 15, "Ceres Ridley zoom");

    internal RgbColor Resolve(int zoomStep, int color) => steps.Colour(zoomStep, color);
}

public static partial class CeresRidleyFloorColorFormat
{
    public const string FileName = "ceres-ridley-mode7-colors.json";
    public const int Version = 1;

}

public static partial class CeresRidleyGetawayBoostDelayFormat
{
    public const string FileName = "ceres-ridley-getaway-boost-delays.json";
    public const int Version = 2;
}
