using System.Collections.Generic;
using System.Linq;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Bosses.Phantoon.Artwork;
using SuperMetroid.AssetExtraction.Bosses.Ridley.Artwork;
using SuperMetroid.AssetExtraction.Enemies;
using SuperMetroid.AssetExtraction.Enemies.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Map;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Areas.Ceres;
using SuperMetroid.Core.Bosses.Ridley;
using SuperMetroid.Core.Bosses.Ridley.Artwork;

namespace SuperMetroid.AssetExtraction.Bosses;

/// <summary>
/// Turns staged Ceres and Norfair Ridley colours into the colour rows of the
/// sheets and rooms that play them. The order of the fades and health shades is
/// Core's (<see cref="RidleyFadeDefinitions"/>,
/// <see cref="RidleyHealthShadeDefinitions"/>).
/// </summary>
internal static partial class RidleySheetShades
{
    /// <summary>The order the baby's shades are installed in.</summary>
    private static readonly IReadOnlyList<CeresBabyShade> BabyShadeOrder;

    /// <summary>One colour group: sixteen colours.</summary>
    private const int Group = 16;

    /// <summary>The first ink of the start colourings.</summary>
    private const int StartFirstInk = 32;

    /// <summary>The first ink of palette row 3, where the baby's colours sit.</summary>
    private const int BabyRow = 3 * 16;

    private const int ShadowRow = 16;

    /// <summary>The first ink of the palette row Ridley's own colours are installed into.</summary>
    private const int OwnRow = 112;

    /// <summary>The eye's first colour within Ridley's own row.</summary>
    private const int EyeFirstColour = 12;

    /// <summary>The first ink of the first tile palette row.</summary>
    private const int TilesFirst = 32;

    /// <summary>The first ink of the fourth tile palette row.</summary>
    private const int TilesFourth = 80;

    /// <summary>The first ink of the fifth tile palette row.</summary>
    private const int TilesFifth = 96;

    /// <summary>The first ink of the HUD's colours.</summary>
    private const int HudEffects = 16;

    /// <summary>The colour indices the self-destruct warning takes over from the HUD and standard rows.</summary>
    private static readonly int[] WarningColoursFromHud = [2, 3];

    /// <summary>
    /// The sprite shades: Ceres Ridley's, then Norfair Ridley's.
    /// </summary>
    internal static IReadOnlyList<SheetShade> Sprites(
        CeresRidleyColorCatalog ceres,
        BossSourceArtwork bosses)
    {
        Ensure.NotNull(ceres);
        Ensure.NotNull(bosses);
        List<SheetShade> shades = CeresSprites(ceres);
        IReadOnlyList<SheetShade> norfair = NorfairSprites(bosses.NorfairRidleyColors);
        // Ceres shades come before Norfair's, each in its own order.
        return [.. shades, .. norfair];
    }

    /// <summary>
    /// The room shades: Ceres Ridley's, then Norfair Ridley's.
    /// </summary>
    internal static IReadOnlyList<SheetShade> Room(ImportAreaMapPresentation maps, BossSourceArtwork bosses)
    {
        Ensure.NotNull(maps);
        Ensure.NotNull(bosses);
        List<SheetShade> shades = CeresRoom(maps.CeresRidleyColors, maps.CeresRidleyFloorColors);
        List<SheetShade> norfair = NorfairRoom(bosses.NorfairRidleyColors);
        return [.. shades, .. norfair];
    }

    /// <summary>
    /// The standard room colouring with the warning colours of the fourth and fifth
    /// tile rows taken from the HUD and standard rows.
    /// </summary>
    internal static RgbColor[] CeresWarningColours(System.ReadOnlySpan<RgbColor> standard)
    {
        // The fifth tile row ends at ink 111, so the table needs at least 112 colours; 111 or
        // fewer throws.
        if (standard.Length <= TilesFifth + Group - 1)
        {
            throw new System.IO.InvalidDataException(
                $"The Ceres warning is coloured over a whole room colour table, not {standard.Length} colours.");
        }

        // Changes go to a copy, so the caller's span is left as it was.
        RgbColor[] colours = standard.ToArray();
        foreach (int colour in WarningColoursFromHud)
        {
            // Reads come from the unchanged input, so the writes never feed later reads. For
            // colour 2, ink 82 takes HUD ink 18 and ink 98 takes ink 2.
            colours[TilesFourth + colour] = standard[HudEffects + colour];
            colours[TilesFifth + colour] = standard[colour];
        }

        return colours;
    }

    /// <summary>
    /// The self-destruct alarm shades, one per fade image.
    /// </summary>
    internal static IReadOnlyList<SheetShade> CeresWarning(CeresRidleyColorCatalog ceres)
    {
        Ensure.NotNull(ceres);
        var shades = new List<SheetShade>();
        foreach (RidleyFadeImage alarm in RidleyFadeDefinitions.SelfDestructAlarm.Images)
        {
            // Each alarm step recolours three inks, 97 to 99, of the fifth tile row.
            shades.Add(SheetShade.Run(
                RidleyShades.Fade(alarm),
                TilesFifth + 1,
                Colours(3, colour => ceres.ResolveAlarm(alarm.Step, colour))));
        }

        return shades;
    }

    internal static List<SheetShade> CeresSprites(CeresRidleyColorCatalog ceres)
    {
        Ensure.NotNull(ceres);
        var shades = new List<SheetShade>
        {
            SheetShade.Run(
                RidleyShades.CeresStart,
                StartFirstInk,
                Colours(32, ceres.ResolveStart)),
            SheetShade.Run(RidleyShades.CeresHidden, 113, new RgbColor[15]),
        };
        foreach (RidleyFadeImage eye in RidleyFadeDefinitions.EyeFade.Images)
        {
            // Eye steps read the stored fades in reverse: step 3 reads stored entry 12.
            int stored = 15 - eye.Step;
            // The eye takes inks 124 to 126, the last three of Ridley's row but one.
            shades.Add(SheetShade.Run(
                RidleyShades.Fade(eye),
                OwnRow + EyeFirstColour,
                Colours(3, colour => ceres.ResolveEyeFade(stored, colour))));
        }

        foreach (RidleyFadeImage image in RidleyFadeDefinitions.BodyFade.Images)
        {
            // The eleven colours are resolved once and written to inks 17 to 27 and 113 to 123
            // under one shade, so both copies always change together.
            RgbColor[] colours = Colours(11, colour => ceres.ResolveBodyFade(image.Step, colour));
            shades.Add(SheetShade.Combined(
                RidleyShades.Fade(image),
                new SheetShade[]
                {
                    SheetShade.Run(RidleyShades.Fade(image), 17, colours),
                    SheetShade.Run(RidleyShades.Fade(image), 113, colours),
                }));
        }

        foreach (RidleyHealthShade band in RidleyHealthShadeDefinitions.LeastHurtFirst)
        {
            // Each health shade covers inks 113 to 126.
            shades.Add(SheetShade.Run(
                RidleyShades.Health(band),
                113,
                Colours(14, colour => ceres.ResolveHealth(band, colour))));
        }

        foreach (CeresBabyShade baby in BabyShadeOrder)
        {
            // Each baby shade covers inks 49 to 63, leaving the row's first ink alone.
            shades.Add(SheetShade.Run(
                RidleyShades.Baby(baby),
                BabyRow + 1,
                Colours(15, colour => ceres.ResolveBaby(baby, colour))));
        }

        return shades;
    }

    internal static IReadOnlyList<SheetShade> NorfairSprites(NorfairRidleyColorCatalog norfair)
    {
        Ensure.NotNull(norfair);
        return new[]
        {
            SheetShade.Run(
                RidleyShades.NorfairStart,
                StartFirstInk,
                Colours(32, norfair.ResolveInitial)),
            SheetShade.Run(RidleyShades.NorfairHidden, 113, new RgbColor[15]),
        };
    }

    internal static List<SheetShade> CeresRoom(
        CeresRidleyColorCatalog ceres,
        CeresRidleyFloorColorCatalog floor)
    {
        Ensure.NotNull(ceres);
        Ensure.NotNull(floor);
        var shades = new List<SheetShade>
        {
            SheetShade.Run(
                RidleyShades.RetreatRoom,
                TilesFourth + 1,
                Colours(15, ceres.ResolveRetreatBg)),
            SheetShade.Run(
                RidleyShades.RetreatShared,
                TilesFirst + 1,
                Colours(8, ceres.ResolveRetreatShared)),
        };

        foreach (RidleyFadeImage zoom in RidleyFadeDefinitions.GetawayFloorZoom.Images)
        {
            shades.Add(SheetShade.Run(
                RidleyShades.Fade(zoom),
                TilesFourth + 1,
                Colours(15, colour => floor.Resolve(zoom.Step, colour))));
        }

        return shades;
    }

    internal static List<SheetShade> NorfairRoom(NorfairRidleyColorCatalog norfair)
    {
        Ensure.NotNull(norfair);
        var shades = new List<SheetShade>
        {
            SheetShade.Run(RidleyShades.NorfairHidden, 113, new RgbColor[15]),
        };

        foreach (RidleyFadeImage reveal in RidleyFadeDefinitions.ArenaReveal.Images)
        {
            shades.Add(SheetShade.Run(
                RidleyShades.Fade(reveal),
                113,
                Colours(14, colour => norfair.ResolveReveal(reveal.Step, colour))));
        }

        return shades;
    }

    /// <summary>
    /// Colour indices run from 0 to count minus 1, and a count of 0 gives an empty array.
    /// </summary>
    private static RgbColor[] Colours(int count, System.Func<int, RgbColor> colour)
    {
        return Enumerable.Range(0, count).Select(colour).ToArray();
    }
}
