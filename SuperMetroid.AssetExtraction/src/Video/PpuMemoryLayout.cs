using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Video;

/// <summary>
/// Where an asset extractor may place a decoded object in PPU memory.
/// Regions know their real capacities; cells know the debugging names.
/// </summary>
public enum PpuLayoutRegion
{
    Vram,
    Cgram,
    OamLow,
    OamHigh
}

/// <summary>
/// A named place in the SNES PPU memory map. Cells within one region must
/// not overlap unless one names the other as AliasOf.
/// </summary>
/// <remarks>
/// Addresses are unit indices. VRAM is measured in 16-bit words, CGRAM in
/// colours, and OAM in objects.
/// </remarks>
public sealed partial record PpuLayoutCell(
    string Name,
    PpuLayoutRegion Region,
    int Offset,
    int Count,
    string Encoding,
    PpuLayoutCell? AliasOf = null)
{
    /// <summary>
    /// OAM is indexed by object, so the low and high tables both report 128 units, though the high
    /// table holds only two bits for each object.
    /// </summary>
    private const int OamObjectCount = 128;

    /// <summary>
    /// This runs before the Count check below, so it tests the Count argument as passed. A cell may
    /// end exactly at capacity, such as offset 0 with 0x8000 VRAM words.
    /// </summary>
    public int Offset { get; } = Offset < 0 || Offset + Count > Capacity(Region)
        ? throw new ArgumentOutOfRangeException(
            nameof(Offset),
            Offset,
            $"{Name} does not fit in {Region}.")
        : Offset;

    /// <summary>
    /// Zero and negative counts are rejected, so every cell covers at least one unit.
    /// </summary>
    public int Count { get; } = Count <= 0
        ? throw new ArgumentOutOfRangeException(
            nameof(Count),
            Count,
            "A PPU layout cell holds at least one unit.")
        : Count;

    /// <summary>Size of the complete hardware memory space.</summary>
    /// <param name="region">The region whose size to inspect.</param>
    public static int Capacity(PpuLayoutRegion region) => region switch
    {
        // VRAM is 64 KiB, or 32,768 16-bit words.
        PpuLayoutRegion.Vram => SnesVram.WordCount,
        // CGRAM is 256 words containing two bytes each: 256 SNES colours.
        PpuLayoutRegion.Cgram => ScreenColourImage.ColorCount,
        // OAM has 128 objects; its high table supplies two bits for each.
        PpuLayoutRegion.OamLow or PpuLayoutRegion.OamHigh => OamObjectCount,
        _ => throw new ArgumentOutOfRangeException(nameof(region), region, "Unknown PPU layout region."),
    };

    /// <summary>
    /// The offset prints as four hex digits in region units and the count in decimal. For example,
    /// 0x1000 VRAM words at word 0x4000 give "($4000+4096, ...".
    /// </summary>
    public override string ToString() =>
        $"{Name} ({Region} ${Offset:X4}+{Count}, {Encoding}{(AliasOf is null ? "" : ", alias of " + AliasOf.Name)})";
}

/// <summary>
/// Named cells of the SNES PPU memory map.
/// </summary>
public static partial class PpuMemoryLayout
{
    /// <summary>CGRAM colours in each background palette row.</summary>
    public const int ColorsPerRow = 16;

    /// <summary>Background rows in CGRAM: 128 colours divided by 16.</summary>
    public const int PaletteRowCount = 8;

    /// <summary>The whole 64 KiB video RAM.</summary>
    public static readonly PpuLayoutCell Vram = new(
        "Vram", PpuLayoutRegion.Vram, 0, SnesVram.WordCount,
        "VRAM words (u16 little-endian)");

    /// <summary>The whole colour palette RAM.</summary>
    public static readonly PpuLayoutCell Cgram = new(
        "Cgram", PpuLayoutRegion.Cgram, 0, ScreenColourImage.ColorCount,
        "RgbColor colours");

    /// <summary>CGRAM rows zero through seven, colours 0..127: the
    /// background palette rows (sprites always use rows eight through fifteen).</summary>
    public static readonly PpuLayoutCell BackgroundPalettes = new(
        "BackgroundPalettes", PpuLayoutRegion.Cgram,
        0, PaletteRowCount * ColorsPerRow,
        "RgbColor background palettes", Cgram);
}

/// <summary>VRAM cells that every area's room graphics share.</summary>
internal static partial class RoomGraphicsLayout
{
    /// <summary>Every extracted area's 8x8 4bpp background-character area.</summary>
    public static readonly PpuLayoutCell AreaCharacters = new(
        "AreaCharacters", PpuLayoutRegion.Vram, 0x0000, 0x4000,
        "4-bpp BG characters", GameplayVramLayout.BackgroundCharacters);
}
