using SuperMetroid.AssetExtraction.Cartridge;

namespace SuperMetroid.AssetExtraction.CartridgeTables;

/// <summary>Inventory for future source/runtime room-object comparison. Nothing is promoted yet.</summary>
internal static partial class RoomObjectSourceDefinitions
{
    /// <summary>
    /// Covers 0x848000 through 0x84FFFF. A bank-local u16 pointer p found here resolves to 0x840000
    /// | p.
    /// </summary>
    internal static readonly CpuBusCell RoomObjectBank = CpuBusCell.CartridgeBytes(
        "RoomObjectBank",
        address: 0x848000,
        length: 0x8000,
        encoding: "PLM headers, instruction lists and draw lists (u16 bank-local pointers)");
}
