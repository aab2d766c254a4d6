/*
 * Defines four fixed, ordered sequences of atmosphere-sheet frames (footstep splash, lava and
 * dust, diving splash, bubbles) and a table that maps each of those frames to a dotted
 * "Group.Frame" name. FrameName reads that table directly. The registration method names the
 * class, registers the frame enum together with the sequence and dictionary shapes, and exposes
 * the four sequences and the name table as catalog members that are read through getters. A final
 * static field calls StateGraphCatalogInitializations.Mark for this type during static
 * initialization.
 */
namespace SuperMetroid.Core.Samus.Artwork;

/// <summary>
/// Atmosphere-sheet frame sequences and their names.
/// </summary>
public static partial class SamusAtmosphereSheetDefinitions
{
    /// <summary>
    /// Four frames in playback order, built once when the type's static fields are initialized and
    /// exposed read-only.
    /// </summary>
    public static IReadOnlyList<SamusAtmosphereFrame> FootstepSplash { get; } =
    [
        SamusAtmosphereFrame.FootstepSplashing,
        SamusAtmosphereFrame.FootstepSpraying,
        SamusAtmosphereFrame.FootstepScattering,
        SamusAtmosphereFrame.FootstepSettling
    ];

    /// <summary>
    /// Four frames, from the puff through the fade.
    /// </summary>
    public static IReadOnlyList<SamusAtmosphereFrame> LavaAndDust { get; } =
    [
        SamusAtmosphereFrame.LavaAndDustPuff,
        SamusAtmosphereFrame.LavaAndDustBillowing,
        SamusAtmosphereFrame.LavaAndDustThinning,
        SamusAtmosphereFrame.LavaAndDustFading
    ];

    /// <summary>
    /// Nine frames: the ring, the spout rise and fall, the splashdown and the droplets.
    /// </summary>
    public static IReadOnlyList<SamusAtmosphereFrame> DivingSplash { get; } =
    [
        SamusAtmosphereFrame.DivingSplashRing,
        SamusAtmosphereFrame.DivingSplashSpoutsRising,
        SamusAtmosphereFrame.DivingSplashSpoutsHigh,
        SamusAtmosphereFrame.DivingSplashSpoutsHigher,
        SamusAtmosphereFrame.DivingSplashSpoutsHighest,
        SamusAtmosphereFrame.DivingSplashSpoutsSinking,
        SamusAtmosphereFrame.DivingSplashSplashdown,
        SamusAtmosphereFrame.DivingSplashDroplets,
        SamusAtmosphereFrame.DivingSplashDropletsFading
    ];

    /// <summary>
    /// Eight frames, from a tight cluster to fully faded.
    /// </summary>
    public static IReadOnlyList<SamusAtmosphereFrame> Bubbles { get; } =
    [
        SamusAtmosphereFrame.BubblesTightCluster,
        SamusAtmosphereFrame.BubblesCluster,
        SamusAtmosphereFrame.BubblesLoosening,
        SamusAtmosphereFrame.BubblesSpreading,
        SamusAtmosphereFrame.BubblesScattering,
        SamusAtmosphereFrame.BubblesScattered,
        SamusAtmosphereFrame.BubblesDispersed,
        SamusAtmosphereFrame.BubblesFading
    ];

    /// <summary>
    /// Twenty-five entries, one for each frame in the four sequences (4 + 4 + 9 + 8). The
    /// indexer-style initializer assigns entries, so a repeated key would overwrite the earlier
    /// entry instead of throwing.
    /// </summary>
    private static readonly Dictionary<SamusAtmosphereFrame, string> Names = new()
    {
        [SamusAtmosphereFrame.FootstepSplashing] = "Footstep.Splashing",
        [SamusAtmosphereFrame.FootstepSpraying] = "Footstep.Spraying",
        [SamusAtmosphereFrame.FootstepScattering] = "Footstep.Scattering",
        [SamusAtmosphereFrame.FootstepSettling] = "Footstep.Settling",
        [SamusAtmosphereFrame.LavaAndDustPuff] = "LavaAndDust.Puff",
        [SamusAtmosphereFrame.LavaAndDustBillowing] = "LavaAndDust.Billowing",
        [SamusAtmosphereFrame.LavaAndDustThinning] = "LavaAndDust.Thinning",
        [SamusAtmosphereFrame.LavaAndDustFading] = "LavaAndDust.Fading",
        [SamusAtmosphereFrame.DivingSplashRing] = "DivingSplash.Ring",
        [SamusAtmosphereFrame.DivingSplashSpoutsRising] = "DivingSplash.SpoutsRising",
        [SamusAtmosphereFrame.DivingSplashSpoutsHigh] = "DivingSplash.SpoutsHigh",
        [SamusAtmosphereFrame.DivingSplashSpoutsHigher] = "DivingSplash.SpoutsHigher",
        [SamusAtmosphereFrame.DivingSplashSpoutsHighest] = "DivingSplash.SpoutsHighest",
        [SamusAtmosphereFrame.DivingSplashSpoutsSinking] = "DivingSplash.SpoutsSinking",
        [SamusAtmosphereFrame.DivingSplashSplashdown] = "DivingSplash.Splashdown",
        [SamusAtmosphereFrame.DivingSplashDroplets] = "DivingSplash.Droplets",
        [SamusAtmosphereFrame.DivingSplashDropletsFading] = "DivingSplash.DropletsFading",
        [SamusAtmosphereFrame.BubblesTightCluster] = "Bubbles.TightCluster",
        [SamusAtmosphereFrame.BubblesCluster] = "Bubbles.Cluster",
        [SamusAtmosphereFrame.BubblesLoosening] = "Bubbles.Loosening",
        [SamusAtmosphereFrame.BubblesSpreading] = "Bubbles.Spreading",
        [SamusAtmosphereFrame.BubblesScattering] = "Bubbles.Scattering",
        [SamusAtmosphereFrame.BubblesScattered] = "Bubbles.Scattered",
        [SamusAtmosphereFrame.BubblesDispersed] = "Bubbles.Dispersed",
        [SamusAtmosphereFrame.BubblesFading] = "Bubbles.Fading"
    };

    /// <summary>
    /// Plain dictionary indexer: FrameName(DivingSplashRing) returns "DivingSplash.Ring", and any
    /// frame value not in the table throws KeyNotFoundException.
    /// </summary>
    public static string FrameName(SamusAtmosphereFrame frame) => Names[frame];

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin reports false, nothing further is registered.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Samus.Artwork.SamusAtmosphereSheetDefinitions)))
        {
            return;
        }

        // Associates the static class with its state-graph name.
        __registry.Name(typeof(global::SuperMetroid.Core.Samus.Artwork.SamusAtmosphereSheetDefinitions), new StateGraphName("SuperMetroid.Core.Samus.Artwork.SamusAtmosphereSheetDefinitions"));
        // Registers the frame enum and the sequence and dictionary shapes used by the catalog
        // members.
        __registry.Enum<global::SuperMetroid.Core.Samus.Artwork.SamusAtmosphereFrame>(new StateGraphName("SuperMetroid.Core.Samus.Artwork.SamusAtmosphereFrame"), false);
        __registry.Sequence<global::SuperMetroid.Core.Samus.Artwork.SamusAtmosphereFrame>();
        __registry.Dictionary<global::SuperMetroid.Core.Samus.Artwork.SamusAtmosphereFrame, string>();
        __registry.Enum<global::SuperMetroid.Core.Samus.Artwork.SamusAtmosphereFrame>(new StateGraphName("SuperMetroid.Core.Samus.Artwork.SamusAtmosphereFrame"), false);
        __registry.Sequence<global::SuperMetroid.Core.Samus.Artwork.SamusAtmosphereFrame>();
        __registry.Dictionary<global::SuperMetroid.Core.Samus.Artwork.SamusAtmosphereFrame, string>();
        // Each catalog member reads its value through a lambda when asked, and the private Names
        // table is reachable here because the lambdas sit inside the class.
        __registry.Catalog(
            typeof(global::SuperMetroid.Core.Samus.Artwork.SamusAtmosphereSheetDefinitions),
            new StateGraphName("SuperMetroid.Core.Samus.Artwork.SamusAtmosphereSheetDefinitions"),
            new StateGraphCatalogMember("Bubbles", () => global::SuperMetroid.Core.Samus.Artwork.SamusAtmosphereSheetDefinitions.Bubbles),
            new StateGraphCatalogMember("DivingSplash", () => global::SuperMetroid.Core.Samus.Artwork.SamusAtmosphereSheetDefinitions.DivingSplash),
            new StateGraphCatalogMember("FootstepSplash", () => global::SuperMetroid.Core.Samus.Artwork.SamusAtmosphereSheetDefinitions.FootstepSplash),
            new StateGraphCatalogMember("LavaAndDust", () => global::SuperMetroid.Core.Samus.Artwork.SamusAtmosphereSheetDefinitions.LavaAndDust),
            new StateGraphCatalogMember("Names", () => global::SuperMetroid.Core.Samus.Artwork.SamusAtmosphereSheetDefinitions.Names));
    }

    /// <summary>
    /// Static field initializers run in textual order, so Mark runs after the four sequences and
    /// Names are already built.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(global::SuperMetroid.Core.Samus.Artwork.SamusAtmosphereSheetDefinitions));
}
