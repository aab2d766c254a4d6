/*
 * Reads fields from enemy headers located in bank $A0. Every read goes through HeaderAddress,
 * which adds a field offset to the header pointer within that bank. From these fields it builds
 * the tile set, the tile data source pointer and the palette address.
 */
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Enemies;

public static partial class RoomEnemyDefinitionImporter
{
    private const int TileDataOffset = 54;
    internal const int BankOffset = 12;
    private const int PaletteOffset = 2;

    internal static EnemyHeaderTileSet TileSetAt(ISnesAddressSpace bus, int headerPointer)
    {
        Ensure.NotNull(bus, nameof(bus));
        // Clears bit 15 of the first header word before wrapping it, so 0x8123 yields tile set
        // 0x0123.
        return new EnemyHeaderTileSet(ReadWord(bus, headerPointer, 0) & 0x7FFF);
    }

    internal static int TileDataSourceAt(ISnesAddressSpace bus, int headerPointer)
    {
        Ensure.NotNull(bus, nameof(bus));
        return RomDataReader.ReadLongFixedBank(bus, HeaderAddress(headerPointer, TileDataOffset));
    }

    internal static int PaletteAddressAt(ISnesAddressSpace bus, int headerPointer)
    {
        Ensure.NotNull(bus, nameof(bus));
        // The bank comes from the byte at offset 12 and the in-bank address from the word at
        // offset 2.
        return (int)new SnesAddress(ReadByte(bus, headerPointer, BankOffset), ReadWord(bus, headerPointer, PaletteOffset));
    }

    /// <summary>
    /// The ushort cast keeps the sum inside bank $A0: header 0xFFF0 plus offset 54 gives 0x10026,
    /// truncated to 0x0026, giving 0xA00026.
    /// </summary>
    private static int HeaderAddress(int header, int offset) => 0xA00000 | (ushort)(header + offset);

    internal static ushort ReadWord(IImportCartridgeSource cartridge, int header, int offset) => RomDataReader.ReadWordFixedBank(cartridge, HeaderAddress(header, offset));

    internal static byte ReadByte(IImportCartridgeSource cartridge, int header, int offset) => cartridge.ReadCartridgeByte(HeaderAddress(header, offset));
}

internal sealed partial class RoomEnemyGraphicsSetDefinition
{
    public RoomEnemyGraphicsSetDefinition(string name) => Name = Ensure.NotNull(name, nameof(name));

    public string Name { get; }

    /// <summary>
    /// Printing an instance shows its name.
    /// </summary>
    public override string ToString() => Name;
}
