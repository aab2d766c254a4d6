namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// One PNG scanline filter, stored as the filter byte before the filtered row.
/// </summary>
internal enum PngRowFilter
{
   /// <summary>
   /// Values equal PNG's filter-type byte, so they must stay 0 to 4.
   /// </summary>
   None = 0,
   Sub = 1,
   Up = 2,
   Average = 3,
   Paeth = 4,
}
