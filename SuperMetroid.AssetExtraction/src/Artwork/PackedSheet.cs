using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// A packed sheet: the extent its pictures fill and each picture where packing put it, in the order
/// they were given.
/// </summary>
internal sealed record PackedSheet<TPicture>(Extent16<ImagePixels> Size, IReadOnlyList<PackedPicture<TPicture>> Pictures);
