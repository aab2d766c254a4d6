using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>A picture packed onto a sheet, with the top-left corner it was given there.</summary>
internal readonly partial record struct PackedPicture<TPicture>(TPicture Picture, Position16<ImagePixels> Corner);
