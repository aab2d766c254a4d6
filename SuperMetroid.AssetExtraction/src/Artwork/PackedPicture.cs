using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// One picture as packing placed it: the picture and the corner of the sheet it was put at.
/// </summary>
internal sealed record PackedPicture<TPicture>(TPicture Picture, Position16<ImagePixels> Corner);
