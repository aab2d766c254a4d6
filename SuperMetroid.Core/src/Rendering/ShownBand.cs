using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Rendering;

/// <summary>
/// A <see cref="ScreenLineBand"/> together with the <see cref="ScreenLayers"/> shown over its
/// extent.
/// </summary>
/// <param name="Lines">The scanline extent of the band.</param>
/// <param name="Shows">The layers shown over that extent.</param>
public readonly partial record struct ShownBand(
    ScreenLineBand Lines,
    ScreenLayers Shows) : IStateGraphNode
{
}
