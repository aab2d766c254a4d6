using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>Complete indexed pixels and colours ready for PNG encoding.</summary>
/// <param name="Size">Pixel extent.</param>
/// <param name="Pixels">Row-major color indices.</param>
/// <param name="Colours">RGBA colours.</param>
[StateGraph] public sealed partial record IndexedPngImage(Extent16<ImagePixels> Size, byte[] Pixels, RgbaPixel[] Colours);
