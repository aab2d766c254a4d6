/*
 * Maps four Spore Spawn ceiling draw stages to fixed string keys, wrapped once in InstalledKeys.
 */
namespace SuperMetroid.AssetExtraction.Rooms;

using SuperMetroid.Core;
using SuperMetroid.Core.Bosses.SporeSpawn;

internal static partial class SporeSpawnCeilingDrawKeys
{
    /// <summary>
    /// Indexer initializers overwrite a repeated stage silently instead of throwing.
    /// </summary>
    internal static InstalledKeys<SporeSpawnCeilingDraw> Installed { get; } =
        new(new Dictionary<SporeSpawnCeilingDraw, string>
        {
            [SporeSpawnCeilingDraw.Clear] = "clear-ceiling",
            [SporeSpawnCeilingDraw.CeilingCracked] = "ceiling-cracked",
            [SporeSpawnCeilingDraw.CeilingCrumbling] = "ceiling-crumbling",
            [SporeSpawnCeilingDraw.CeilingCrumbled] = "ceiling-crumbled",
        });
}
