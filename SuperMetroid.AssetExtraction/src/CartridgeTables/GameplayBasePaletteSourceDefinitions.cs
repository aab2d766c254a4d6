/*
 * Two 24-bit cartridge addresses in bank 0x9A for gameplay palette data.
 */
namespace SuperMetroid.AssetExtraction.CartridgeTables;

internal static partial class GameplayBasePaletteSourceDefinitions
{
    internal const int InitialPalette = 0x9A8000;
    internal const int CommonSpritePalette = 0x9AFC00;
}
