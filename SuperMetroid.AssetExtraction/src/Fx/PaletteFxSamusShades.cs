namespace SuperMetroid.AssetExtraction.Fx;

using System.Collections.Immutable;
using static System.Linq.Enumerable;

/// <summary>Samus's own recolours: each heat suit's pulse, her base suit's animations and her shell's sparkle, over her
/// power suit's palette row.</summary>
internal static partial class PaletteFxSamusShades
{
    /// <summary>The first ink of the power suit's palette row.</summary>
    private const int PowerSuitFirstInk = 64;

    /// <summary>The ink after the power suit's palette row.</summary>
    private const int PowerSuitEndInk = 80;

    /// <summary>The suits the heat pulse runs across, in order: power, varia, gravity.</summary>
    private static readonly IReadOnlyList<Core.Fx.ColourEffects.ColourEffectHeatSuit> HeatSuitOrder =
        Core.Ensure.EveryMemberOnce(
            [
                Core.Fx.ColourEffects.ColourEffectHeatSuit.Power,
                Core.Fx.ColourEffects.ColourEffectHeatSuit.Varia,
                Core.Fx.ColourEffects.ColourEffectHeatSuit.Gravity,
            ],
            "[\r\n        ColourEffectHeatSuit.Power,\r\n        " +
                "ColourEffectHeatSuit.Varia,\r\n        ColourEffectHeatSuit.Gravity,\r\n    ]"
        );

    /// <summary>Each suit group's first colour along the power suit's palette row.</summary>
    private static readonly ImmutableDictionary<
        Core.Fx.ColourEffects.ColourEffectColours,
        int
    > FirstSuitColours = new Dictionary<Core.Fx.ColourEffects.ColourEffectColours, int>
    {
        [Core.Fx.ColourEffects.ColourEffectColours.PowerTransition] = 1,
        [Core.Fx.ColourEffects.ColourEffectColours.VariaTransition] = 0,
    }.ToImmutableDictionary();

    /// <summary>Every object whose colours are her own: each heat suit's pulse, her base suit and gravity base suit
    /// animations, and her shell's sparkle.</summary>
    private static readonly ImmutableArray<Core.Fx.ColourEffects.ColourEffectId> SuitObjects;

    /// <summary>Each colour's shades, along the power suit's palette row.</summary>
    /// <param name="colours">The colour source.</param>
    /// <returns>The shades.</returns>
    internal static IReadOnlyList<AssetExtraction.Artwork.SheetShade> Of(Fx.Artwork.IPaletteFxColorSource colours)
    {
        Core.Ensure.NotNull(colours, nameof(colours));

        // SuitObjects is always filled by the static constructor before this runs.
        var entries = PaletteFxRecordShades.ShownBy(SuitObjects);
        var shades = new List<AssetExtraction.Artwork.SheetShade>();
        // Only the power and varia transitions are kept. PowerTransition covers inks 65 to 80 and
        // VariaTransition covers 64 to 80, both ending before PowerSuitEndInk.
        shades.AddRange(
            entries
                .Where(entry => FirstSuitColours.ContainsKey(entry.Colours))
                .Select(entry =>
                    PaletteFxRecordShades.Shade(
                        entry.Colours,
                        entry.Frame,
                        new AssetExtraction.Artwork.InkRange(
                            PowerSuitFirstInk + FirstSuitColours[entry.Colours],
                            PowerSuitEndInk
                        ),
                        colours
                    )
                )
        );
        return shades;
    }

    /// <summary>
    /// Field initializers run before this body, so HeatSuitOrder is already set and checked to hold
    /// every heat suit once.
    /// </summary>
    static PaletteFxSamusShades()
    {
        var suitObjects = new List<Core.Fx.ColourEffects.ColourEffectId>();
        // The heat pulses come first, in power, varia, gravity order, followed by the base,
        // gravity base and sparkle objects.
        suitObjects.AddRange(
            HeatSuitOrder.Select(Core.Fx.ColourEffects.ColourEffectHeatAnimations.Pulse)
        );
        suitObjects.Add(Core.Fx.ColourEffects.ColourEffectId.BaseSuitAnimations);
        suitObjects.Add(Core.Fx.ColourEffects.ColourEffectId.GravityBaseSuitAnimations);
        suitObjects.Add(Core.Fx.ColourEffects.ColourEffectId.SamusShellSparkle);
        // The order is frozen here. ShownBy receives the objects in this order.
        SuitObjects = [.. suitObjects];
    }
}
