/*
 * Pairs each X-ray reveal shape with the 16-bit cartridge word that stands for it.
 */
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core.Samus.Abilities;

namespace SuperMetroid.AssetExtraction.CartridgeTables;

// X-ray's seven reveal-shape constants.
internal static partial class SamusIdentityWords
{
    /// <summary>
    /// All seven words are distinct and ascend from 0xCE79 to 0xCF6F, so each word names exactly
    /// one shape.
    /// </summary>
    internal static readonly NativeWordIdentities<XrayRevealShape> XrayRevealShapes = new(
        new Dictionary<XrayRevealShape, ushort>
        {
            [XrayRevealShape.Corners] = 0xCE79,
            [XrayRevealShape.TopCorners] = 0xCEBB,
            [XrayRevealShape.TopEdges] = 0xCF36,
            [XrayRevealShape.SideEdges] = 0xCF3E,
            [XrayRevealShape.HorizontalEdges] = 0xCF4E,
            [XrayRevealShape.AllEdges] = 0xCF62,
            [XrayRevealShape.WholeScreen] = 0xCF6F
        });
}
