/*
 * Holds constants for the enemy tile manifest, namely its file name, version and retail counts,
 * plus a helper that builds one-based gunship liftoff file names.
 */
using SuperMetroid.Core;
using System;

namespace SuperMetroid.AssetExtraction.Enemies.Artwork;

[StateGraph]
public static partial class EnemyTileArtworkFormat
{
    public const string ManifestFileName = "enemy-tiles.json";
    public const int Version = 88;
    /// <summary>
    /// Changing this or the unplaced count below also changes RetailEntryCount, which adds the two.
    /// </summary>
    public const int RetailDefinitionCount = 117;
    public const int RetailUnplacedArtworkCount = 4;
    /// <summary>
    /// 117 plus 4 gives 121.
    /// </summary>
    public const int RetailEntryCount = RetailDefinitionCount + RetailUnplacedArtworkCount;

    /// <summary>
    /// Zero-based index, one-based name: index 0 gives gunship-liftoff-1-tiles.png.
    /// </summary>
    public static string GunshipLiftoffFileName(int index) =>
        $"gunship-liftoff-{index + 1}-tiles.png";
}
