/*
 * Turns a fixed-size indexed PNG into SNES planar tile bytes and builds grapple artwork from
 * slices of them. Tiles joins the slice chosen for an endpoint frame with the slice chosen for a
 * rope orientation and caches the result per pair of asset ids. OnStandardObjects overlays that
 * combined artwork onto a standard object sheet starting at the first grapple character, caching
 * pages only for the sheet instance it last saw. Load is the only way to build an atlas, so the
 * tile buffer always comes from the encoder.
 */
using System.Collections.Concurrent;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Artwork;

namespace SuperMetroid.AssetExtraction.Samus;

public sealed partial class GrappleTileAtlas
{
    /// <summary>
    /// Holds the whole encoded atlas. Resolve hands out views into it, so these bytes are shared
    /// and must not be altered.
    /// </summary>
    private readonly byte[] tiles;
    private readonly ConcurrentDictionary<SpriteArtworkId, SpriteArtwork> pages = new();
    private readonly ConcurrentDictionary<GrappleTileSetKey, SpriteArtwork> tileSets = new();
    /// <summary>
    /// Records which standard object sheet the cached pages were built on, so pages can be cleared
    /// when the sheet changes.
    /// </summary>
    private SpriteArtwork? pagesComposedOn;

    private GrappleTileAtlas(byte[] tiles) => this.tiles = tiles;
    public static GrappleTileAtlas Load(Stream png)
    {
        var source = IndexedPng.Read(png,
            new Core.Spatial.Extent16<Core.Spatial.ImagePixels>(GrappleTileDefinitions.Width,
                GrappleTileDefinitions.Height));
        return new(
            SnesPlanarTileEncoder.Encode(source.Pixels, source.Size, 4));
    }

    private ReadOnlyMemory<byte> Resolve(GrappleTileTransfer transfer) =>
        tiles.AsMemory(transfer.AtlasOffset, transfer.ByteCount);

    internal SpriteArtwork Tiles(
        GrappleEndpointFrame pointFrame,
        GrappleRopeOrientation orientation)
    {
        var point = GrappleTileSelection.PointTransferFor(pointFrame);
        var segments = GrappleTileSelection.SegmentTransferFor(orientation);
        // The cache key is built from the two asset ids. Under contention GetOrAdd may run this
        // factory more than once, but only one result is kept.
        return tileSets.GetOrAdd(new(point.Asset, segments.Asset), key =>
        {
            var identity = new SpriteArtworkId(SpriteArtworkKind.GrappleTiles,
                new GrappleTilesVariant(key.Point, key.Segments));
            var pointBytes = Resolve(point).Span;
            var segmentBytes = Resolve(segments).Span;
            // The point slice comes first and the segments follow. For example, a 32-byte point
            // slice and a 128-byte horizontal segment slice make a 160-byte array.
            byte[] bytes = new byte[pointBytes.Length + segmentBytes.Length];
            int offset = 0;
            pointBytes.CopyTo(bytes.AsSpan(offset, pointBytes.Length));
            offset += pointBytes.Length;
            segmentBytes.CopyTo(bytes.AsSpan(offset, segmentBytes.Length));
            offset += segmentBytes.Length;
            return new(identity, bytes);
        });
    }

    public SpriteArtwork OnStandardObjects(
        SpriteArtwork standardObjects,
        GrappleEndpointFrame pointFrame,
        GrappleRopeOrientation orientation)
    {
        Ensure.NotNull(standardObjects);
        // The check is on reference identity. A different sheet instance clears every cached page,
        // even if its contents match the old one.
        if (!ReferenceEquals(pagesComposedOn, standardObjects))
        { pages.Clear(); pagesComposedOn = standardObjects; }
        var tiles = Tiles(pointFrame, orientation);
        // Pages are keyed by the combined tiles' id, so each point and segment pair gets one page
        // per sheet.
        return pages.GetOrAdd(tiles.Id, id => SpriteArtwork.Overlay(
            id.InKind(SpriteArtworkKind.GrappleTilesOnStandardObjects),
            standardObjects, tiles,
            GrappleTileDefinitions.FirstCharacter));
    }

    private sealed record GrappleTilesVariant(
        InstalledArtworkId Point, InstalledArtworkId Segments) : SpriteArtworkVariant;
}
