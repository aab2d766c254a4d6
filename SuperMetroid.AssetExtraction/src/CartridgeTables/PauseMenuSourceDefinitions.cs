/*
 * Collects the bank $82 and bank $B6 source locations for the pause equipment page as constants,
 * along with lookup tables keyed by equipment category. Full addresses appear in two forms: packed
 * 24-bit ints such as 0x82C0A8 (bank 0x82, offset 0xC0A8), and split SnesAddress values built from
 * a bank and an offset. MenuBank spans the upper half of bank $82, and the selector tables put the
 * four categories in a fixed column order.
 */
using System.Collections.Frozen;
using System.Collections.Immutable;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core.Frontend.Pause;

namespace SuperMetroid.AssetExtraction.CartridgeTables;

/// <summary>Bank $82 pause equipment-page data.</summary>
/// <remarks>
/// Wire format: bank-local 16-bit pointers into pause tilemap words.
/// </remarks>
internal static partial class PauseMenuSourceDefinitions
{
    internal const ushort PauseSelectorCategoryVariable = 0x755;
    internal const int EquipmentTilemapBase = 0x3800;
    internal const int EquipmentPage = 0xB6E800;
    internal const ushort BlankEquipmentLabel = 0xC01A;
    internal const int HyperBeamLabels = 0x82C0A8;
    internal const int ReserveTankXPositions = 0x82C1D6;
    internal const int ReserveTankYPosition = 0x82C1E2;
    internal const int ReserveTankPartialFills = 0x82B3D9;
    internal const int ReserveTankPartialFillCount = 16;
    internal const int ReserveManualText = 0x82BF22;
    internal const int ReserveAutoText = 0x82BF2A;
    internal const int ReserveArrowFirstColours = 0x82AD5D;
    internal const int ReserveArrowSecondColours = 0x82AD9D;

    /// <summary>
    /// Starts at 0x828000 and runs 0x8000 bytes to 0x82FFFF, so every packed 0x82xxxx constant in
    /// this class falls inside it.
    /// </summary>
    internal static readonly CpuBusCell MenuBank = CpuBusCell.CartridgeBytes(
        "MenuBank", 0x828000, 0x8000,
        "pause tilemap words (u16 bank-local pointers)");

    internal static readonly SnesAddress PauseButtonTilemap = new(0xB6, 0xE400);
    internal static readonly SnesAddress PauseFrameTilemap = new(0xB6, 0xE000);
    internal static readonly SnesAddress PauseAreaLabelPointers = new(0x82, 0x965F);
    /// <summary>
    /// An offset of zero names only bank $82, unlike the neighbouring entries that point at a table
    /// inside it; the same holds for the other Bank entries below.
    /// </summary>
    internal static readonly SnesAddress PauseAreaLabelBank = new(0x82, 0x0000);
    internal static readonly SnesAddress PauseSelectorPositionPointers = new(0x82, 0xC18E);
    internal static readonly SnesAddress PauseSelectorAnimation = new(0x82, 0xC0EC);
    internal static readonly SnesAddress PauseSelectorInitialTimer = new(0x82, 0xC10C);
    internal static readonly SnesAddress PauseSelectorVariant = new(0x82, 0xC0DA);
    internal static readonly SnesAddress PauseSelectorBases = new(0x82, 0xC1E8);
    internal static readonly SnesAddress PauseSelectorPalette = new(0x82, 0xC100);
    internal static readonly SnesAddress PauseSelectorBank = new(0x82, 0x0000);
    internal static readonly SnesAddress ReserveLabelPlacements = new(0x82, 0xC068);
    internal static readonly SnesAddress ReserveLabelSources = new(0x82, 0xC088);
    internal static readonly SnesAddress PauseWireframePointers = new(0x82, 0xB25F);
    internal static readonly SnesAddress PauseWireframeBank = new(0x82, 0x0000);

    /// <summary>
    /// Has no Reserves entry, so indexing it with that category throws KeyNotFoundException. In
    /// every entry the second address lies 0x20 past the first, e.g. 0x82C06C and 0x82C08C for
    /// beams.
    /// </summary>
    internal static readonly FrozenDictionary<PauseEquipmentCategory, PauseEquipmentLabelTables> EquipmentLabelTables =
        new Dictionary<PauseEquipmentCategory, PauseEquipmentLabelTables>
        {
            [PauseEquipmentCategory.Beams] = new(0x82C06C, 0x82C08C),
            [PauseEquipmentCategory.Suits] = new(0x82C076, 0x82C096),
            [PauseEquipmentCategory.Boots] = new(0x82C082, 0x82C0A2)
        }.ToFrozenDictionary();

    /// <summary>
    /// Column index follows this order: 0 Reserves, 1 Beams, 2 Suits, 3 Boots. Each inner array is
    /// a copy made once at type initialization.
    /// </summary>
    internal static readonly ImmutableArray<ImmutableArray<PauseEquipmentControl>> SelectorColumns =
    [
        [.. Core.Frontend.Pause.PauseEquipmentControls.Reserves],
        [.. Core.Frontend.Pause.PauseEquipmentControls.Beams],
        [.. Core.Frontend.Pause.PauseEquipmentControls.Suits],
        [.. Core.Frontend.Pause.PauseEquipmentControls.Boots]
    ];

    /// <summary>
    /// Suits and Boots map to the same value, 0x16, while Reserves and Beams each get their own.
    /// </summary>
    internal static readonly FrozenDictionary<PauseEquipmentCategory, ushort> SelectorSpritemaps =
        new Dictionary<PauseEquipmentCategory, ushort>
        {
            [PauseEquipmentCategory.Reserves] = 0x14,
            [PauseEquipmentCategory.Beams] = 0x15,
            [PauseEquipmentCategory.Suits] = 0x16,
            [PauseEquipmentCategory.Boots] = 0x16
        }.ToFrozenDictionary();
}
