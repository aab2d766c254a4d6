using System.Text.Json;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// A picture shade together with the colours it is checked against.
/// </summary>
internal sealed partial record ShadeColours(PictureShade Shade, RgbColor[] Colours);
