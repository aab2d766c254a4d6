/*
 * Finds the cartridge address a grapple tile transfer reads from. It uses a fixed table of seven
 * assets, each an offset from one base address. The SourceAddress extension property looks up the
 * transfer's asset in that table and throws InvalidDataException for any other asset.
 */
using System.IO;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Samus;

namespace SuperMetroid.AssetExtraction.CartridgeTables;

internal static partial class GrappleTileSources
{
    /// <summary>
    /// Point tiles step from the base by 0x200 each. Segment tiles start 0x20 past the base and
    /// step by 0x800. For example, the fourth point is at base + 0x600, and the diagonal segment is
    /// at base + 0x20 + 0x800 = base + 0x820.
    /// </summary>
    private static readonly Dictionary<InstalledArtworkId, int> Sources = new()
    {
        [InstalledArtworkId.GrapplePointFirstTiles] = GrappleTileSourceDefinitions.FirstPointSource.Value,
        [InstalledArtworkId.GrapplePointSecondTiles] = GrappleTileSourceDefinitions.FirstPointSource.Value + GrappleTileSourceDefinitions.PointSourceStride,
        [InstalledArtworkId.GrapplePointThirdTiles] = GrappleTileSourceDefinitions.FirstPointSource.Value + 2 * GrappleTileSourceDefinitions.PointSourceStride,
        [InstalledArtworkId.GrapplePointFourthTiles] = GrappleTileSourceDefinitions.FirstPointSource.Value + 3 * GrappleTileSourceDefinitions.PointSourceStride,
        [InstalledArtworkId.GrappleHorizontalSegmentTiles] = GrappleTileSourceDefinitions.FirstPointSource.Value + 0x20,
        [InstalledArtworkId.GrappleDiagonalSegmentTiles] =
            GrappleTileSourceDefinitions.FirstPointSource.Value + 0x20 + GrappleTileSourceDefinitions.SegmentSourceStride,
        [InstalledArtworkId.GrappleVerticalSegmentTiles] =
            GrappleTileSourceDefinitions.FirstPointSource.Value + 0x20 + (2 * GrappleTileSourceDefinitions.SegmentSourceStride),
    };

    extension(GrappleTileTransfer transfer)
    {
        internal int SourceAddress =>
            Sources.TryGetValue(transfer.Asset, out var source)
                ? source
                : throw new InvalidDataException($"{transfer} is not a grapple tile transfer.");
    }
}
