/*
 * Gives the cartridge addresses the ending palettes are read from. Ordinary palettes map to one
 * fixed address each. The logo crossfade has no single address, so LogoCrossfadeSource locates it
 * per step and layer, walking from two table-defined block ends in 32-byte palette strides.
 */
namespace SuperMetroid.AssetExtraction.Frontend.Ending;

using System.Collections.Generic;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

internal static partial class EndingPaletteSources
{
    private const int PaletteBytes = sizeof(ushort) * 16;
    internal static IReadOnlyList<EndingLogoLayer> CrossfadeLayers { get; } =
        [EndingLogoLayer.Background, EndingLogoLayer.Sprites];

    public static int Source(EndingPaletteId id)
        => id switch
        {
            EndingPaletteId.Escape => 0x8CEDE9,
            EndingPaletteId.PostCredits => 0x8CE7E9,
            EndingPaletteId.Credits => 0x8CE9E9,
            EndingPaletteId.Explosion => 0x8CEBE9,
            EndingPaletteId.FinalGunship => 0x8BDE43,
            EndingPaletteId.LogoInitial => 0x8CEFE9,
            EndingPaletteId.LogoCrossfade => throw new System.ArgumentOutOfRangeException(nameof(id)),
            _ => throw new System.ArgumentOutOfRangeException(nameof(id)),
        };

    internal static SnesAddress LogoCrossfadeSource(int step, EndingLogoLayer layer)
    {
        // The unsigned cast makes negative steps fail the same check, so only steps 0 to 15 pass.
        if ((uint)step >= 16) throw new System.ArgumentOutOfRangeException(nameof(step));
        // Background blocks move down and sprite blocks move up. For step 2 this gives 64 bytes
        // below the background end and 64 bytes above the sprite end.
        return layer switch
        {
            EndingLogoLayer.Background => CartridgeTables.EndingSourceDefinitions.Palettes.LogoCrossfadeFirstBackgroundEnd.AddWithinBank(
                -step * PaletteBytes),
            EndingLogoLayer.Sprites => CartridgeTables.EndingSourceDefinitions.Palettes.LogoCrossfadeFirstSpriteEnd.AddWithinBank(
                step * PaletteBytes),
            _ => throw new System.ArgumentOutOfRangeException(nameof(layer), layer, "Undefined ending logo layer."),
        };
    }
}
