/*
 * Records a stored picture's location: its page, plus its corner and size in image pixels.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Artwork;

public sealed partial record StoredPictureDocument
{
   public required Int32 Page { get; init; }

   public required Position16<ImagePixels> Corner { get; init; }

   public required Extent16<ImagePixels> Size { get; init; }
}
