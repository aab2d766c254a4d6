using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Enemies.Artwork;
using SuperMetroid.AssetExtraction.Fx;
using SuperMetroid.AssetExtraction.Fx.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.Torizo;
using SuperMetroid.Core.Bosses.Torizo.Artwork;
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.AssetExtraction.Bosses;

/// <summary>
/// The Torizo sheet's shades: the shared orbs and shading, each body colouring, and the
/// belly glow's frames with the colourings it fades into.
/// </summary>
internal static partial class TorizoSheetShades
{
    // The first ink of each colour run in the sheet.
    private const int BodyFirstInk = 16;
    /// <summary>
    /// The orbs take the shared table's first sixteen colours, inks 48 to 63.
    /// </summary>
    private const int OrbsFirstInk = 48;
    /// <summary>
    /// The shading takes the shared table's last sixteen colours, inks 112 to 127.
    /// </summary>
    private const int ShadingFirstInk = 112;

    /// <summary>
    /// These inks fall inside the body run, so a body colouring's entry for ink 25 is 25 − 16 = 9.
    /// </summary>
    private const int BellyGlowFirstInk = 25;
    private const int BellyGlowEndInk = 32;

    /// <summary>
    /// The body run covers inks 16 to 47 (16 + 32 = 48) and ends where the orbs begin.
    /// </summary>
    private const int BodyColours = 32;

    /// <param name="paletteFx">where each fade's colours are</param>
    /// <param name="glow">the effect on screen</param>
    /// <exception cref="InvalidDataException">
    /// if the glow shows another effect or no record, or its records recolour different inks
    /// </exception>
    internal static IReadOnlyList<SheetShade> Of(
        EnemyAuxiliaryColorCatalog auxiliary, IPaletteFxColorSource paletteFx, ColourEffectId glow)
    {
        Ensure.NotNull(auxiliary);
        Ensure.NotNull(paletteFx);

        // The shared orbs and shading come first, as one shade made of two runs.
        List<SheetShade> shades =
        [
            SheetShade.Combined(
                TorizoShades.Shared,
                [
                    SheetShade.Run(TorizoShades.Shared, OrbsFirstInk, TorizoPaletteColours.Shared.Slice(0, BodyFirstInk)),
                    SheetShade.Run(TorizoShades.Shared, ShadingFirstInk, TorizoPaletteColours.Shared.Slice(BodyFirstInk)),
                ]),
        ];

        List<TorizoLook> colourings = [
            new(TorizoLookKind.BombStatue, null),
            new(TorizoLookKind.GoldenInitial, null),
            new(TorizoLookKind.Normal, null),
            new(TorizoLookKind.Golden, null),
            new(TorizoLookKind.White, null),
            new(TorizoLookKind.Black, null),
        ];
        // Reversing HighestFirst puts the health bands lowest first, from nearly dead to unhurt,
        // like HealthRows. The explicit static call yields a reversed sequence and leaves
        // HighestFirst's own order unchanged.
        colourings.AddRange(Enumerable.Reverse<GoldenTorizoHealthBand>(GoldenTorizoHealthBandDefinitions.HighestFirst)
            .Select(TorizoLook.GoldenHealth));

        foreach (TorizoLook look in colourings.ToArray())
        {
            // One body shade per colouring, in list order: the six fixed colourings first, then
            // the health bands.
            shades.Add(SheetShade.Run(TorizoShades.Body(look), BodyFirstInk, Colours(auxiliary, look)));
        }

        // The glow check can throw, so a bad glow returns no shades at all, not a partial list.
        shades.AddRange(BellyGlow(auxiliary, paletteFx, glow));

        return shades;
    }

    /// <summary>
    /// The belly glow's frames, and for each colouring the glow fades into, its colours on the
    /// same inks.
    /// </summary>
    /// <exception cref="InvalidDataException">
    /// if the glow shows another effect or no record, or its records recolour different inks
    /// </exception>
    private static List<SheetShade> BellyGlow(
        EnemyAuxiliaryColorCatalog auxiliary, IPaletteFxColorSource paletteFx, ColourEffectId glow)
    {
        List<SheetShade> shades = [];

        foreach ((ColourEffectColours effect, ColourEffectFrame frame) in PaletteFxRecordShades.ShownBy([glow]))
        {
            if (effect != ColourEffectColours.TorizoBelly)
            {
                // Every record the glow shows must be the belly glow's own effect.
                throw new InvalidDataException($"The Torizo belly glow {glow} shows {effect}.");
            }

            shades.Add(PaletteFxRecordShades.Shade(
                effect, frame, new InkRange(BellyGlowFirstInk, BellyGlowEndInk), paletteFx));
        }

        if (shades.Count == 0)
        {
            // An empty glow is rejected here, which also keeps shades[0] below valid.
            throw new InvalidDataException($"The Torizo belly glow {glow} shows no record.");
        }

        // The fade-target shades are laid on these inks, so every frame must recolour the same
        // ones.
        int[] inks = shades[0].Inks.ToArray();

        if (shades.Any(shade => !shade.Inks.SequenceEqual(inks)))
        {
            throw new InvalidDataException($"The Torizo belly glow {glow}'s records recolour different colours.");
        }

        // One shade per fade target follows the glow frames, in the order black-out, normal,
        // golden.
        foreach (TorizoLook look in FadeTargets)
        {
            RgbColor[] colouring = Colours(auxiliary, look);
            shades.Add(SheetShade.Of(TorizoShades.GlowingBelly(look), inks,
                ink => colouring[ink - BodyFirstInk]));
        }

        return shades;
    }

    /// <summary>One colouring's colours, from the boss's and the health row's own tables.</summary>
    private static RgbColor[] Colours(EnemyAuxiliaryColorCatalog auxiliary, TorizoLook look)
    {
        // A health band takes sixteen body colours and then sixteen belly colours from its row.
        // That gives thirty-two, the same as the fixed tables.
        if (look.Band is { } band)
        {
            return
            [
                .. Enumerable.Range(0, BodyFirstInk).Select(colour => auxiliary
                    .Resolve(EnemyAuxiliaryPalette.GoldenTorizoBody, HealthRow(band), colour)),
                .. Enumerable.Range(0, BodyFirstInk).Select(colour => auxiliary
                    .Resolve(EnemyAuxiliaryPalette.GoldenTorizoBelly, HealthRow(band), colour)),
            ];
        }

        // The fixed tables are copied so no shade shares the static arrays. Black-out uses default
        // colours, and any other kind throws.
        return look.Kind switch
        {
            TorizoLookKind.BombStatue => TorizoPaletteColours.BombInitial.ToArray(),
            TorizoLookKind.GoldenInitial => TorizoPaletteColours.GoldenInitial.ToArray(),
            TorizoLookKind.Normal => TorizoPaletteColours.Normal.ToArray(),
            TorizoLookKind.Golden => TorizoPaletteColours.Golden.ToArray(),
            TorizoLookKind.White => Enumerable.Repeat(RgbColor.White, BodyColours).ToArray(),
            TorizoLookKind.Black => new RgbColor[BodyColours],
            _ => throw new InvalidDataException($"Undefined Torizo colouring {look.Kind}."),
        };
    }

    /// <summary>One health band's row in the golden Torizo's colour tables.</summary>
    private static int HealthRow(GoldenTorizoHealthBand band)
        => HealthRows.TryGetValue(band, out int row)
            ? row
            : throw new InvalidDataException($"Golden Torizo has no installed health colours for band {band}.");

    /// <summary>The colourings the belly glow fades into.</summary>
    private static readonly TorizoLook[] FadeTargets =
    [
        new(TorizoLookKind.Black, null),
        new(TorizoLookKind.Normal, null),
        new(TorizoLookKind.Golden, null),
    ];

    /// <summary>Each health band's row, from nearly dead to unhurt.</summary>
    private static readonly Dictionary<GoldenTorizoHealthBand, int> HealthRows = new()
    {
        [GoldenTorizoHealthBandDefinitions.NearlyDead] = 0,
        [GoldenTorizoHealthBandDefinitions.GravelyWounded] = 1,
        [GoldenTorizoHealthBandDefinitions.BadlyWounded] = 2,
        [GoldenTorizoHealthBandDefinitions.Wounded] = 3,
        [GoldenTorizoHealthBandDefinitions.Hurt] = 4,
        [GoldenTorizoHealthBandDefinitions.Grazed] = 5,
        [GoldenTorizoHealthBandDefinitions.Unhurt] = 6,
    };
}
