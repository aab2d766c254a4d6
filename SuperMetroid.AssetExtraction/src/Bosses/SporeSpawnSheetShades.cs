/*
 * Turns the boss artwork's compiled Spore Spawn colour catalog into lists of SheetShade runs. Each
 * run is a full 16-colour row placed from a starting ink. Sprites yields the spore run first, then
 * one run per health band in highest-first order, then one run per death-fade step. Room yields a
 * level run and a background run for each fade step, interleaved. Every row comes from Frame,
 * which asks a catalog resolver for indices 0 through 15, so each resolver must handle all
 * sixteen.
 */
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Bosses.SporeSpawn.Artwork;
using SuperMetroid.AssetExtraction.Enemies;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.SporeSpawn;
using SuperMetroid.Core.Bosses.SporeSpawn.Artwork;

namespace SuperMetroid.AssetExtraction.Bosses;

/// <summary>Manifest-owned live row declarations for decomposed Spore Spawn colors.</summary>
internal static partial class SporeSpawnSheetShades
{
    private const int BodyRow = 1;
    private const int SporesRow = 7;
    private const int LevelFirstInk = 64;
    private const int BackgroundFirstInk = 112;

    internal static IReadOnlyList<SheetShade> Sprites(BossSourceArtwork bosses)
    {
        SporeSpawnColorCatalog colours = Colours(bosses);
        var shades = new List<SheetShade>
        {
            SheetShade.Run(
                SporeSpawnShades.Spores, BackgroundFirstInk, Frame(colours.ResolveSpore)),
        };
        foreach (SporeSpawnHealthBand band in SporeSpawnHealthBandDefinitions.HighestFirst)
        {
            shades.Add(SheetShade.Run(
                SporeSpawnShades.Health(band), 16, Frame(colour => colours.ResolveHealth(band, colour))));
        }
        foreach (SporeSpawnDeathFadeStep step in SporeSpawnDeathFadeStep.All)
        {
            // Death sprite runs also start at ink 16 and follow the order of
            // SporeSpawnDeathFadeStep.All.
            shades.Add(SheetShade.Run(SporeSpawnShades.DeathSprite(step), 16, Frame(colour => colours.ResolveDeathSprite(step.Step, colour))));
        }
        return shades;
    }

    internal static IReadOnlyList<SheetShade> Room(BossSourceArtwork bosses)
    {
        SporeSpawnColorCatalog colours = Colours(bosses);
        var shades = new List<SheetShade>();
        foreach (SporeSpawnDeathFadeStep step in SporeSpawnDeathFadeStep.All)
        {
            // For each step, the level run (from ink 64) is added before its background run (from
            // ink 112).
            shades.Add(SheetShade.Run(SporeSpawnShades.DeathLevel(step), LevelFirstInk, Frame(colour => colours.ResolveDeathLevel(step.Step, colour))));
            shades.Add(SheetShade.Run(SporeSpawnShades.DeathBackground(step), BackgroundFirstInk, Frame(colour => colours.ResolveDeathBackground(step.Step, colour))));
        }
        return shades;
    }

    private static SporeSpawnColorCatalog Colours(BossSourceArtwork bosses)
        => bosses.SporeSpawnColors;

    /// <summary>Produces a complete 16-colour live tile row.</summary>
    private static RgbColor[] Frame(System.Func<int, RgbColor> colour)
        => Enumerable.Range(0, 16).Select(colour).ToArray();
}
