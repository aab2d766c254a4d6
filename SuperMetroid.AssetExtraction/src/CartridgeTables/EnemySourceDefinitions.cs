/*
 * Holds the cartridge and RAM locations that enemy artwork extraction reads from, as CPU-bus
 * cells, 24-bit addresses, bank:offset SnesAddress values and small lookup tables. __StateRegister
 * describes the class to a state-graph registry, including its TourianStatue sequence and its
 * auxiliary-palette map, and registers nothing when Begin returns false.
 */
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Enemies.Artwork;
using SuperMetroid.Core.Areas.Tourian;

namespace SuperMetroid.AssetExtraction.CartridgeTables;

internal static partial class EnemySourceDefinitions
{
    /// <summary>
    /// Starts at 0xA18000 and spans 0x8000 bytes, so it ends at 0xA1FFFF; the u16 pointers inside
    /// it are read against bank 0xA1.
    /// </summary>
    internal static readonly CpuBusCell ProjectileInstructionBank = CpuBusCell.CartridgeBytes(
        "ProjectileInstructionBank", 0xA18000, 0x8000, "enemy projectile instruction lists (u16 bank-local pointers)");

    internal const int CeresRidleyEyeFadeRows = 0xA6E2AA;

    internal const int NorfairRidleyInitialColors = 0xA6E1CF;

    internal const int KraidRoomBackgroundColors = 0xA786C7;

    internal static readonly CpuBusCell RidleyBank = CpuBusCell.CartridgeBytes(
        "RidleyBank", 0xA38000, 0x8000, "Ridley instruction lists (u16 bank-local pointers)");

    /// <summary>
    /// ushort.Parse with HexNumber turns "D5AE" into 0xD5AE, so this is bank 0x81, offset 0xD5AE.
    /// </summary>
    internal static readonly SnesAddress RevealSourcePointers =
        new(0x81, ushort.Parse("D5AE", System.Globalization.NumberStyles.HexNumber));

    internal static readonly SnesAddress GunshipLiftoffFirstPage =
        new(0x8A, ushort.Parse("00B7", System.Globalization.NumberStyles.HexNumber));

    /// <summary>
    /// Consecutive pages sit 0x400 bytes apart: index 2 gives GunshipLiftoffFirstPage.Value +
    /// 0x800. The index is not range-checked.
    /// </summary>
    internal static int GunshipLiftoffPageSource(int index) =>
        GunshipLiftoffFirstPage.Value + (index * 0x400);

    internal const int KraidHealthColors = 0xA7B3D3;
    internal const int KraidSecondaryColors = 0xA7B513;
    internal const int KraidDeathArmColors = 0xA7B4F3;

    /// <summary>
    /// Order is significant: each statue's position in this list is its row. Reordering it pairs
    /// statues with the wrong rows. It holds one entry per statue.
    /// </summary>
    internal static IReadOnlyList<TourianStatue> TourianStatueEyeRowOrder { get; } =
        [
            TourianStatue.Phantoon,
            TourianStatue.Ridley,
            TourianStatue.Kraid,
            TourianStatue.Draygon,
        ];

    internal const int TourianStatueColors = 0xAAD765;
    internal const int TourianStatueBaseColors = 0xAAD785;
    internal const int TourianStatueEyeColors = 0x86B91E;
    internal const int TourianStatueGreyColors = 0x87839C;

    internal const int WorkRobotPaletteCycleRecords = 0xA8CCC1;

    internal const int EnemyHeaderBank = 0xA00000;

    /// <summary>
    /// Masking with 0x7FFF keeps the low 15 bits and drops the top bit of the 16-bit field.
    /// </summary>
    internal const int EnemyHeaderTileByteCountBits = 0x7FFF;

    internal const ushort Bg2StreamMarker = 0xFFFE;

    internal const int Bg2WorkingTilemap = 0x2000;

    /// <summary>
    /// All three sources pass 0x7EC000 as their first argument. Their second argument steps by
    /// 0x20, from 0x7EC0E0 to 0x7EC120.
    /// </summary>
    internal static readonly IReadOnlyDictionary<EnemyAuxiliaryPalette, EnemyAuxiliaryPaletteSource> AuxiliaryPalettes =
        new Dictionary<EnemyAuxiliaryPalette, EnemyAuxiliaryPaletteSource>
        {
            [EnemyAuxiliaryPalette.Atomic] = new(0x7EC000, 0x7EC0E0, 0x17C),
            [EnemyAuxiliaryPalette.WreckedShip] = new(0x7EC000, 0x7EC100, 0x1BC),
            [EnemyAuxiliaryPalette.Wrecker] = new(0x7EC000, 0x7EC120, 0x1C4),
        };

    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // Each enum is registered just before the sequence or map that uses it as element or key
        // type.
        if (!__registry.Begin(typeof(EnemySourceDefinitions))) { return; }
        __registry.Name(typeof(EnemySourceDefinitions), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.CartridgeTables.EnemySourceDefinitions", global::System.Array.Empty<global::System.Type>()));
        __registry.Enum<global::SuperMetroid.Core.Areas.Tourian.TourianStatue>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Areas.Tourian.TourianStatue", global::System.Array.Empty<global::System.Type>()), false);
        __registry.Sequence<global::SuperMetroid.Core.Areas.Tourian.TourianStatue>();
        __registry.Enum<global::SuperMetroid.AssetExtraction.Enemies.Artwork.EnemyAuxiliaryPalette>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Enemies.Artwork.EnemyAuxiliaryPalette", global::System.Array.Empty<global::System.Type>()), false);
        __registry.Map<global::SuperMetroid.AssetExtraction.Enemies.Artwork.EnemyAuxiliaryPalette, EnemyAuxiliaryPaletteSource>();
    }
}
