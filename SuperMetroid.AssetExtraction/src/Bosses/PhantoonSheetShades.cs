using System.Collections.Generic;
using System.IO;
using System.Linq;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Bosses.Phantoon.Artwork;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Enemies;
using SuperMetroid.AssetExtraction.Enemies.Artwork;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.Phantoon;
using SuperMetroid.Core.Bosses.Phantoon.Artwork;

namespace SuperMetroid.AssetExtraction.Bosses;

/// <summary>
/// Turns staged Phantoon colours into the colour rows of the boss's sheets: the
/// body colourings and the Wrecked Ship power-on colouring. The placement of each
/// row is Core's (<see cref="PhantoonShades"/>).
/// </summary>
internal static partial class PhantoonSheetShades
{
    /// <summary>The first ink the body colour groups are written at.</summary>
    private const int BodyFirstInk = 112;

    /// <summary>Colours per colour group.</summary>
    private const int GroupColours = 16;

    /// <summary>
    /// The body colour groups: black, white and faded out, then the health bands
    /// from the lowest up.
    /// </summary>
    internal static IReadOnlyList<SheetShade> Body(BossSourceArtwork bosses)
    {
        // Every body colouring below fills the same sixteen inks, 112 to 127, so each shade is an
        // alternative for one group rather than a separate region.
        PhantoonColorCatalog phantoon = bosses.PhantoonColors;
        var looks = new List<PhantoonBodyLook> { PhantoonBodyLook.Black, PhantoonBodyLook.White, PhantoonBodyLook.FadedOut };
        // Health bands are appended after black, white and faded out, reversed from Core's
        // highest-first order so they run from the lowest band up.
        looks.AddRange(PhantoonHealthBandDefinitions.HighestFirst.Reverse().Select(PhantoonBodyLook.Health));
        PhantoonBodyLook[] bodyLooks = looks.ToArray();
        var shades = new List<SheetShade>();
        shades.AddRange(bodyLooks.Select(
            look => SheetShade.Run(PhantoonShades.Body(look), BodyFirstInk, Colours(phantoon, look))));
        return shades;
    }

    /// <summary>The Wrecked Ship power-on colouring: one 16-colour group per powered part, combined into one shade.</summary>
    internal static IReadOnlyList<SheetShade> PowerOn(BossSourceArtwork bosses)
    {
        PhantoonColorCatalog phantoon = bosses.PhantoonColors;
        return
        [
            SheetShade.Combined(
                PhantoonShades.Powered,
                PhantoonSourceDefinitions.PowerOnGroups.Select(part => SheetShade.Run(
                    PhantoonShades.Powered,
                    part.Value * GroupColours,
                    [.. Enumerable.Range(0, GroupColours).Select(colour => phantoon.ResolvePowerOn(part.Key, colour))]))),
        ];
    }

    private static RgbColor[] Colours(PhantoonColorCatalog phantoon, PhantoonBodyLook look)
    {
        PhantoonHealthBand? band = look.Band;
        // A look that carries a health band is coloured from that band, whatever its kind.
        if (band is not null)
        {
            return [.. Enumerable.Range(0, GroupColours).Select(colour => phantoon.ResolveHealth(band, colour))];
        }

        return look.Kind switch
        {
            PhantoonBodyLookKind.Black => new RgbColor[GroupColours],
            PhantoonBodyLookKind.White => [.. Enumerable.Repeat(RgbColor.White, GroupColours)],
            PhantoonBodyLookKind.FadedOut =>
            [.. Enumerable.Range(0, GroupColours).Select(phantoon.ResolveFadeOut)],
            _ => throw new InvalidDataException($"Undefined Phantoon body colouring {look.Kind}."),
        };
    }
}
