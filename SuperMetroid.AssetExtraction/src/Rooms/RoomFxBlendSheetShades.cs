using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Fx.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Fx.Artwork;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Where each fx blend's run of shades stands in <see cref="RoomFxBlendSheet"/>, told to the sheet
/// reader as shades.
/// </summary>
internal static partial class RoomFxBlendSheetShades
{
    /// <summary>Each blend once, in sheet order.</summary>
    private static readonly IReadOnlyList<RoomEffectTint> TintOrder =
        [
            RoomEffectTint.ItemSpheres,
            RoomEffectTint.FirstTone,
            RoomEffectTint.SecondTone,
            RoomEffectTint.ThirdTone,
            RoomEffectTint.HighlightedBlue,
            RoomEffectTint.Valve,
            RoomEffectTint.MovedValve,
        ];

    /// <summary>The ink a blend's run opens on.</summary>
    private const int FirstInk = 25;

    /// <summary>The ink the fading out leaves.</summary>
    private const int ClearedInk = 27;

    /// <summary>Where a blend's run opens when not on <see cref="FirstInk"/>.</summary>
    private static readonly Dictionary<RoomEffectTint, int> InkRunsApart = new()
    {
        [RoomEffectTint.Valve] = FirstInk + 1,
        [RoomEffectTint.MovedValve] = FirstInk + 2,
    };

    /// <summary>The shades each blend runs through, out of the blends' own inks.</summary>
    /// <param name="blends">The reconstructed fx blends.</param>
    /// <returns>Every blend's run of shades.</returns>
    internal static IReadOnlyList<SheetShade> Of(RoomFxBlendInks blends)
    {
        Ensure.NotNull(blends, nameof(blends));

        var shades = new List<SheetShade>();
        // One run per blend, in TintOrder, which fixes where each run stands in the sheet. Valve
        // opens on ink 26, MovedValve on ink 27, and every other blend on ink 25.
        shades.AddRange(TintOrder.Select(
            blend => SheetShade.Run(RoomEffectTintShading.Of(blend), FirstInkOf(blend), [.. blends.Inks(blend)])));
        return [.. shades];
    }

    /// <summary>The ink a blend's shade run opens with.</summary>
    /// <param name="blend">The blend.</param>
    /// <returns>The run's first ink index.</returns>
    private static int FirstInkOf(RoomEffectTint blend)
        => InkRunsApart.TryGetValue(blend, out var firstInk) ? firstInk : FirstInk;
}
