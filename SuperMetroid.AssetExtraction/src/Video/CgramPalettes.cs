namespace SuperMetroid.AssetExtraction.Video;

using System;
using SuperMetroid.Core.Assets;

/// <summary>
/// An extraction frame's colour memory: the 256-colour CGRAM the PPU reads the image's
/// colours from. All backgrounds in one extraction share it.
/// </summary>
public readonly partial struct CgramPalettes
{
    /// <summary>
    /// All colour reads and writes go through this shared store; the struct holds no colours
    /// itself.
    /// </summary>
    private readonly IPaletteColors cgram;

    /// <summary>The number of colours CGRAM holds: sixteen palettes of sixteen.</summary>
    public const int ColorCount = 256;

    /// <summary>Its size in bytes: two per colour.</summary>
    public const int ByteCount = 512;

    /// <summary>Wraps a frame's CGRAM.</summary>
    public CgramPalettes(IPaletteColors cgram) => this.cgram = cgram;

    /// <summary>CGRAM itself, all of its colours.</summary>
    internal CgramPalette All => new(this.cgram, PpuMemoryLayout.Cgram);

    /// <summary>The background palette area the frame is delivered already written for its backgrounds.</summary>
    internal CgramPalette Background => new(this.cgram, PpuMemoryLayout.BackgroundPalettes);

    /// <summary>All two hundred and fifty-six colours, in CGRAM order.</summary>
    public ReadOnlySpan<RgbColor> Image => this.All.Colors;

    /// <summary>One sixteen-colour row of the background palette area, <paramref name="row"/> zero to seven.</summary>
    public CgramPalette BackgroundRow(int row) =>
        this.Background.Slice(RowStart(row), 16);

    /// <summary>
    /// Rows are sixteen colours apart, so row 3 starts at 48. The unsigned compare also rejects
    /// negative rows.
    /// </summary>
    private static int RowStart(int row)
    {
        if ((uint)row >= 8)
        {
            throw new ArgumentOutOfRangeException(nameof(row), row,
                "A palette bank has eight rows.");
        }

        // Row 7 needs 128 colours in the background area, or Slice throws.
        return row * 16;
    }
}
