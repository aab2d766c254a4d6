/*
 * Collects every colour effect the given rooms can show and turns each frame of those effects into
 * a shade over the room palette. Effects come from each room state's FX list and from the
 * CodeSpawned table, which ties effects to a setup behaviour or an enemy. FirstInks gives each
 * recolour group its starting ink, and a shade runs from that ink to the end of its 16-ink palette
 * row. PaletteFxRecordShades lists the frames the effects show and builds each shade from the
 * colour source.
 */
namespace SuperMetroid.AssetExtraction.Fx;

using System.Collections.Immutable;
using static System.Linq.Enumerable;

/// <summary>Every shade of the colours the given rooms draw under: by each effect the rooms run, and by each the game's
/// code runs in them.</summary>
internal static partial class PaletteFxRoomShades
{
    /// <summary>The inks in one 16-colour palette row.</summary>
    private const int GroupInks = 16;

    /// <summary>Each recolour group's first ink on a room's palette.</summary>
    private static readonly ImmutableDictionary<
        Core.Fx.ColourEffects.ColourEffectColours,
        int
    > FirstInks = new Dictionary<Core.Fx.ColourEffects.ColourEffectColours, int>
    {
        [Core.Fx.ColourEffects.ColourEffectColours.AirBubbles] = 96,
        [Core.Fx.ColourEffects.ColourEffectColours.AirBubblesWater] = 112,
        [Core.Fx.ColourEffects.ColourEffectColours.HeatAcidFgBg] = 76,
        [Core.Fx.ColourEffects.ColourEffectColours.WaterFg] = 84,
        [Core.Fx.ColourEffects.ColourEffectColours.HeatAcidRain] = 113,
        [Core.Fx.ColourEffects.ColourEffectColours.HeatWaterFgBg] = 100,
        [Core.Fx.ColourEffects.ColourEffectColours.AcidWaterRain] = 113,
        [Core.Fx.ColourEffects.ColourEffectColours.IndigoMaridia] = 53,
        [Core.Fx.ColourEffects.ColourEffectColours.TealGreenMaridia] = 65,
        [Core.Fx.ColourEffects.ColourEffectColours.IndigoGreenMaridia] = 81,
        [Core.Fx.ColourEffects.ColourEffectColours.TealMaridia] = 97,
        [Core.Fx.ColourEffects.ColourEffectColours.GreenMaridia] = 36,
        [Core.Fx.ColourEffects.ColourEffectColours.AtmosphericFg] = 40,
        [Core.Fx.ColourEffects.ColourEffectColours.BaseAirBubbles] = 52,
        [Core.Fx.ColourEffects.ColourEffectColours.BaseAirBubblesWater] = 116,
        [Core.Fx.ColourEffects.ColourEffectColours.GravityMaridia] = 56,
        [Core.Fx.ColourEffects.ColourEffectColours.BaseSuit] = 84,
        [Core.Fx.ColourEffects.ColourEffectColours.HeatSuit] = 81,
        [Core.Fx.ColourEffects.ColourEffectColours.GravSuit] = 105,
        [Core.Fx.ColourEffects.ColourEffectColours.GravSuitDownwards] = 85,
        [Core.Fx.ColourEffects.ColourEffectColours.Power] = 65,
        [Core.Fx.ColourEffects.ColourEffectColours.Varia] = 81,
        [Core.Fx.ColourEffects.ColourEffectColours.Gravity] = 87,
    }.ToImmutableDictionary();

    /// <summary>The colour effects the game's code runs in a room, by the room's setup behaviour or by an enemy in it.</summary>
    private static readonly ImmutableArray<CodeSpawnedColourEffects> CodeSpawned =
    [
        new(
            Core.World.RoomStates.RoomSetupBehavior.RunStatueUnlockingAnimations,
            null,
            [
                Core.Fx.ColourEffects.ColourEffectId.GreyOutTourianStatueDraygon,
                Core.Fx.ColourEffects.ColourEffectId.GreyOutTourianStatueKraid,
                Core.Fx.ColourEffects.ColourEffectId.GreyOutTourianStatueRidley,
                Core.Fx.ColourEffects.ColourEffectId.GreyOutTourianStatuePhantoon,
            ]
        ),
        new(
            null,
            Core.Enemies.EnemyDefinitionId.SmallWaterShotSource,
            [
                Core.Fx.ColourEffects.ColourEffectId.DraygonShadeStages1To3,
                Core.Fx.ColourEffects.ColourEffectId.DraygonShadeStages4To8,
                Core.Fx.ColourEffects.ColourEffectId.DraygonStagesShadeMax,
                Core.Fx.ColourEffects.ColourEffectId.DraygonStagesShadeMin,
            ]
        ),
    ];

    /// <summary>
    /// Returns the shades in the order ShownBy yields its entries; an empty room list gives an
    /// empty result.
    /// </summary>
    internal static IReadOnlyList<AssetExtraction.Artwork.SheetShade> Of(
        IEnumerable<Core.World.RoomStates.SelectedRoom> rooms,
        Fx.Artwork.IPaletteFxColorSource colours
    )
    {
        // Both arguments are checked up front, before the lazy room sequence is enumerated.
        Core.Ensure.NotNull(rooms, nameof(rooms));
        Core.Ensure.NotNull(colours, nameof(colours));

        // A set, so an effect that several rooms run, or that a room runs both through its FX and
        // through code, is passed to ShownBy only once.
        var effects = new HashSet<Core.Fx.ColourEffects.ColourEffectId>();
        foreach (var room in rooms)
        {
            // A room state with no FX adds nothing here rather than failing, and it can still gain
            // code-spawned effects on the next line.
            foreach (var effect in room.State.Fx?.Effects ?? [])
                effects.UnionWith(effect.ColourEffects);
            // Each CodeSpawned entry decides for itself, through RunsIn, whether the room state
            // calls for its effects.
            foreach (var spawned in CodeSpawned.Where(spawned => spawned.RunsIn(room.State)))
                effects.UnionWith(spawned.Effects);
        }

        var shades = new List<AssetExtraction.Artwork.SheetShade>();
        // Entries whose group has no FirstInks place are dropped before Shade is called, so
        // FirstInk cannot throw on this path.
        shades.AddRange(
            PaletteFxRecordShades
                .ShownBy(effects)
                .Where(entry => FirstInks.ContainsKey(entry.Colours))
                .Select(entry => Shade(entry.Colours, entry.Frame, colours))
        );
        return shades;
    }

    /// <summary>Where a group's own colours begin on a room's palette.</summary>
    internal static int FirstInk(Core.Fx.ColourEffects.ColourEffectColours group)
    {
        // Unlike Of, a direct call with a group that has no room-palette place fails loudly
        // instead of being skipped.
        if (!FirstInks.TryGetValue(group, out var first))
            throw new InvalidDataException(
                $"Palette-FX colours {group} recolour no room picture."
            );
        return first;
    }

    /// <summary>One frame of one group's colours, from its first ink to the end of that ink's palette row.</summary>
    /// <param name="group">The colours.</param>
    /// <param name="frame">Its moment.</param>
    /// <param name="colours">The colour source.</param>
    /// <returns>The frame's shade.</returns>
    internal static AssetExtraction.Artwork.SheetShade Shade(
        Core.Fx.ColourEffects.ColourEffectColours group,
        Core.Fx.ColourEffects.ColourEffectFrame frame,
        Fx.Artwork.IPaletteFxColorSource colours
    )
    {
        // The range's end is the start of the next 16-ink row. For example, HeatAcidFgBg starts at
        // 76: 76 / 16 = 4, and (4 + 1) * 16 = 80, so the range runs from 76 to 80. AirBubbles
        // starts at 96, so its range ends at 112 and covers that whole row.
        var first = FirstInk(group);
        return PaletteFxRecordShades.Shade(
            group,
            frame,
            new AssetExtraction.Artwork.InkRange(first, (first / GroupInks + 1) * GroupInks),
            colours
        );
    }
}
