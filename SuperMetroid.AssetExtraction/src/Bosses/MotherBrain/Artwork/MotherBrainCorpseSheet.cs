using System.Collections.Generic;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;

/// <summary>
///     Interprets the retained Mother Brain corpse artwork bank as the
///     installed death-sequence tileset.  The 3,072-byte block holds six
///     source pages of 16 characters each.  Each rot row owns a contiguous
///     column range: row 0 uses columns 2..4, row 1 uses 1..5, rows 2 and 3
///     use 0..5, and rows 4 and 5 use 0..6.
/// </summary>
[StateGraph]
public static partial class MotherBrainCorpseSheet
{
    /// <summary>
    /// Six source pages at the 0x200 stride: 6 × 0x200 = 0xC00, which is 3 × 0x400.
    /// </summary>
    public const int ByteCount = 3 * 0x400;
    public const int RowCount = 6;
    public const string FileName = "mother-brain-corpse-tiles.png";

    /// <summary>
    /// Used bytes per page: 14 tiles × 32 bytes = 448.
    /// </summary>
    public const int PageByteCount = 0x01C0;
    internal const int TileBytes = 32;
    internal const int RightFrameColumn = 6;

    /// <summary>Retail page stride, including the 64 unused bytes after each 448-byte page.</summary>
    internal const int SourcePageBytes = 0x0200;

    /// <summary>Character number displayed at top-left of the first source page.</summary>
    public const int FirstPageCharacter = 0x1a0;

    /// <summary>Source-page width in 8x8 loader characters.</summary>
    public const int CharactersPerPage = 16;

    /// <summary>
    /// FirstColumn + ColumnCount never exceeds 7, so every range stays within columns 0..6.
    /// </summary>
    public static IReadOnlyList<MotherBrainCorpseRotRow> RotRows { get; } =
    [
        new MotherBrainCorpseRotRow(0, 2, 3),
        new MotherBrainCorpseRotRow(1, 1, 5),
        new MotherBrainCorpseRotRow(2, 0, 6),
        new MotherBrainCorpseRotRow(3, 0, 6),
        new MotherBrainCorpseRotRow(4, 0, 7),
        new MotherBrainCorpseRotRow(5, 0, 7),
    ];

    public static int PageOffset(int page)
    {
        // The unsigned cast also rejects negative pages in the same compare.
        if ((uint)page >= RowCount)
            throw new ArgumentOutOfRangeException(nameof(page));
        // Page 5 starts at 0xA00, and its 448 used bytes end at 0xBC0, inside ByteCount.
        return page * SourcePageBytes;
    }

    public static int PageFirstCharacter(int page)
    {
        if ((uint)page >= RowCount)
            throw new ArgumentOutOfRangeException(nameof(page));
        return FirstPageCharacter + page * CharactersPerPage;
    }

    /// <summary>
    /// For row 1 this gives 0x1B0 + 6 + 1 = 0x1B7.
    /// </summary>
    public static int RotRowFirstCharacter(MotherBrainCorpseRotRow row) =>
        PageFirstCharacter(row.Row) + RightFrameColumn + row.FirstColumn;
}
