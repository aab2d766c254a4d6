/*
 * Holds the base address and the two strides from which every grapple tile source is derived.
 */
using SuperMetroid.AssetExtraction.Cartridge;

namespace SuperMetroid.AssetExtraction.CartridgeTables;

internal static partial class GrappleTileSourceDefinitions
{
    internal static readonly SnesAddress FirstPointSource = new(0x9A, 0x8200);
    internal const int PointSourceStride = 0x200;
    internal const int SegmentSourceStride = 0x800;
}
