/*
 * Locates the source data for the two melting Crocomire illustrations. Each illustration maps to a
 * graphics start (bank 0xA4 plus a first chunk) and a 24-bit tilemap address, and any other enum
 * value throws InvalidOperationException. Graphics are read as bands spaced ChunkStride apart.
 * SourceWord and ImageByte apply the same band offset to the source address and to the output
 * image, so band n sits n × 0x200 from its start in both.
 */
namespace SuperMetroid.AssetExtraction.Enemies;

using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;
using SuperMetroid.Core.Bosses.Crocomire.Artwork;

internal static partial class CrocomireMeltingSourceDefinitions
{
    internal const int GraphicsBank = 0xA4;
    internal const int FirstPassFirstChunk = 0xA07D;
    /// <summary>
    /// Starts 0xC00 past the first pass, which is six ChunkStride bands.
    /// </summary>
    internal const int SecondPassFirstChunk = 0xAC7D;
    /// <summary>
    /// The high byte 0xA4 matches GraphicsBank, and the low 16 bits are the address within that
    /// bank.
    /// </summary>
    internal const int FirstTilemap = 0xA49C79;
    internal const int SecondTilemap = 0xA49E7B;
    internal const int ChunkStride = 0x200;
    private const int CopyLastWord = 0x200;
    internal const int CopyByteCount = 0x402;
}

internal static partial class CrocomireMeltingSources
{
    internal static MeltingGraphicsSource Graphics(
        CrocomireMeltingIllustration illustration
    ) =>
        illustration switch
        {
            CrocomireMeltingIllustration.FleshHorns => new(
                CrocomireMeltingSourceDefinitions.GraphicsBank,
                CrocomireMeltingSourceDefinitions.FirstPassFirstChunk
            ),
            CrocomireMeltingIllustration.BareSkull => new(
                CrocomireMeltingSourceDefinitions.GraphicsBank,
                CrocomireMeltingSourceDefinitions.SecondPassFirstChunk
            ),
            _ => throw new InvalidOperationException(
                $"Undefined {nameof(CrocomireMeltingIllustration)} {illustration}."
            ),
        };

    internal static int Tilemap(
        CrocomireMeltingIllustration illustration
    ) =>
        illustration switch
        {
            CrocomireMeltingIllustration.FleshHorns =>
                CrocomireMeltingSourceDefinitions.FirstTilemap,
            CrocomireMeltingIllustration.BareSkull =>
                CrocomireMeltingSourceDefinitions.SecondTilemap,
            _ => throw new InvalidOperationException(
                $"Undefined {nameof(CrocomireMeltingIllustration)} {illustration}."
            ),
        };

    /// <summary>
    /// For example, BareSkull band 2 gives 0xAC7D + 2 × 0x200 = 0xB07D.
    /// </summary>
    internal static int SourceWord(CrocomireMeltingIllustration illustration, int band) =>
        Graphics(illustration).FirstChunk + band * CrocomireMeltingSourceDefinitions.ChunkStride;

    /// <summary>
    /// Band 2 lands at image byte 0x400, keeping the same spacing as the source.
    /// </summary>
    internal static int ImageByte(int band) =>
        band * CrocomireMeltingSourceDefinitions.ChunkStride;
}

public sealed partial record CrocomireMeltingTilemapCell
{
    /// <summary>
    /// All five properties are required, so every initializer must set each of them.
    /// </summary>
    public required int TileIndex { get; init; }
    public required int Palette { get; init; }
    public required bool Priority { get; init; }
    public required bool FlipX { get; init; }
    public required bool FlipY { get; init; }
}
