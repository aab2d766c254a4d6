using SuperMetroid.AssetExtraction.Assets;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>The shape of Samus's Hyper Beam colours: ten frames of sixteen colours.</summary>
internal static partial class SamusHyperBeamColorFormat
{
    internal static FixedGridShape Shape { get; } = new(10, 16);
}
