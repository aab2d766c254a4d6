using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;

/// <summary>The two colours of the reserve tank arrow's bevel: its shade and its light.</summary>
internal readonly partial record struct ReserveArrowColors(RgbColor Shade, RgbColor Light);
