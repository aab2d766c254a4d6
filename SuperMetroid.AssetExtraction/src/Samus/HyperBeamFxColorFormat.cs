using SuperMetroid.AssetExtraction.Assets;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>The shape of the Hyper Beam FX colours: ten frames of eight colours.</summary>
internal static partial class HyperBeamFxColorFormat
{
    internal static FixedGridShape Shape { get; } = new(10, 8);
}
