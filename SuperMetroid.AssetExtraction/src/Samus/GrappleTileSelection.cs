/*
 * Maps each rope orientation and grapple endpoint frame to its entry in
 * GrappleTileDefinitions.Transfers, through two tables built once when the type initializes.
 * GrappleTileAtlas.Tiles calls both lookups and joins the two byte ranges they name.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Artwork;

namespace SuperMetroid.AssetExtraction.Samus;

public static partial class GrappleTileSelection
{
    /// <summary>
    /// Indices are positions in GrappleTileDefinitions.Transfers: 4 to 6 are the segment transfers
    /// and 0 to 3 the endpoint frames. Reordering that list changes what these tables return
    /// without any error.
    /// </summary>
    private static readonly IdentityTable<GrappleRopeOrientation, GrappleTileTransfer> SegmentTransfers = new(
        new Dictionary<GrappleRopeOrientation, GrappleTileTransfer>
        {
            [GrappleRopeOrientation.Horizontal] = GrappleTileDefinitions.Transfers[4],
            [GrappleRopeOrientation.Diagonal] = GrappleTileDefinitions.Transfers[5],
            [GrappleRopeOrientation.Vertical] = GrappleTileDefinitions.Transfers[6]
        });
    /// <summary>
    /// Each frame maps to a single 32-byte tile; Frame2, for example, gives Transfers[2], which
    /// starts at byte offset 64.
    /// </summary>
    private static readonly IdentityTable<GrappleEndpointFrame, GrappleTileTransfer> PointTransfers = new(
        new Dictionary<GrappleEndpointFrame, GrappleTileTransfer>
        {
            [GrappleEndpointFrame.Frame0] = GrappleTileDefinitions.Transfers[0],
            [GrappleEndpointFrame.Frame1] = GrappleTileDefinitions.Transfers[1],
            [GrappleEndpointFrame.Frame2] = GrappleTileDefinitions.Transfers[2],
            [GrappleEndpointFrame.Frame3] = GrappleTileDefinitions.Transfers[3]
        });

    /// <summary>
    /// Returns a four-tile, 128-byte entry; Vertical gives Transfers[6], which covers atlas bytes
    /// 384 to 511.
    /// </summary>
    public static GrappleTileTransfer SegmentTransferFor(GrappleRopeOrientation orientation) =>
        SegmentTransfers[orientation];

    /// <summary>
    /// GrappleTileAtlas puts this tile ahead of the segment tiles in each combined set.
    /// </summary>
    public static GrappleTileTransfer PointTransferFor(GrappleEndpointFrame frame) =>
        PointTransfers[frame];
}
