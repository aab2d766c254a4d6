/*
 * Defines four health bands from highest to lowest minimum, plus a fast-swing threshold that is
 * separate from the band boundaries.
 */
using System.Collections.Generic;
namespace SuperMetroid.Core.Bosses.SporeSpawn;

public static partial class SporeSpawnHealthBandDefinitions
{
    public const int FastSwingBelow = 400;

    internal static SporeSpawnHealthBand Unhurt { get; } = new(770, "unhurt");
    internal static SporeSpawnHealthBand Wounded { get; } = new(410, "wounded");
    internal static SporeSpawnHealthBand BadlyWounded { get; } = new(70, "badly-wounded");
    internal static SporeSpawnHealthBand NearlyDead { get; } = new(0, "nearly-dead");

    /// <summary>
    /// Must stay in descending order of minimum, because Of takes the first match, and the last
    /// band must start at 0.
    /// </summary>
    public static IReadOnlyList<SporeSpawnHealthBand> HighestFirst { get; } =
    [
        Unhurt,
        Wounded,
        BadlyWounded,
        NearlyDead
    ];
}

internal static partial class SporeSpawnHealthBands
{
    /// <summary>
    /// The threshold does not line up with any band: 405 is BadlyWounded but not fast, while 399
    /// swings fast.
    /// </summary>
    internal static bool SwingsFast(int health) => health < SporeSpawnHealthBandDefinitions.FastSwingBelow;
}
