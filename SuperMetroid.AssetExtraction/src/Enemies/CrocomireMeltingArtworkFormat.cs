/*
 * Names the output files for the two melting Crocomire images and their tilemaps, and fixes their
 * expected byte sizes and the tilemap layout.
 */
namespace SuperMetroid.AssetExtraction.Enemies;

using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Bosses.Crocomire.Artwork;
using SuperMetroid.Core;

public static partial class CrocomireMeltingArtworkFormat
{
    public const string FleshFileName = "crocomire-melt-flesh.png";
    public const string BareSkullFileName = "crocomire-melt-bare-skull.png";
    public const string FleshTilemapFileName = "crocomire-melt-flesh-tiles.json";
    public const string BareSkullTilemapFileName = "crocomire-melt-bare-skull-tiles.json";

    public const int FleshByteCount = 3_616;
    public const int BareSkullByteCount = 4_128;

    public const int TilemapVersion = 2;
    public const int TilemapWidth = 32;
    public const int TilemapHeight = 8;
    /// <summary>
    /// Must equal TilemapWidth times TilemapHeight: 32 × 8 = 256 cells.
    /// </summary>
    public const int TilemapCellCount = 256;
}
