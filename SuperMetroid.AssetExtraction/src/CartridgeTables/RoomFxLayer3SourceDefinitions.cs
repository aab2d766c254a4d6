using SuperMetroid.AssetExtraction.Cartridge;

namespace SuperMetroid.AssetExtraction.CartridgeTables;

/// <summary>
/// SNES addresses of the room-effect layer-3 tilemaps and palette blend colors.
/// </summary>
internal static partial class RoomFxLayer3SourceDefinitions
{
    /// <summary>
    /// Each source sits in a different bank: 0x83, 0x8A and 0x89.
    /// </summary>
    internal static readonly SnesAddress Layer3TilemapPointers = new(0x83, 0xABF0);
    internal static readonly SnesAddress Layer3TilemapPages = new(0x8A, 0x8000);
    internal static readonly SnesAddress PaletteBlendColors = new(0x89, 0xAA02);
}
