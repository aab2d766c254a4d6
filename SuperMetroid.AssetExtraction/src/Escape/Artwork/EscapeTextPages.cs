using System;

namespace SuperMetroid.AssetExtraction.Escape.Artwork;

/// <summary>The escape text pages the text sheet splits into: 2304 bytes in five 512-byte pages, one per transfer.</summary>
public static partial class EscapeTextPages
{
    /// <summary>Where a page's bytes start within the 2304-byte text source.</summary>
    public static int PageOffset(int page)
    {
        // The unsigned cast makes a negative page a large value, so one compare rejects anything
        // outside 0 to 4.
        if ((uint)page >= EscapeTextSheetFormat.PageCount)
            throw new ArgumentOutOfRangeException(nameof(page));

        // The offsets are 0, 512, …, 2048. The last page stops at 2304 through PageByteCount.
        return page * EscapeTextSheetFormat.PageBytes;
    }

    /// <summary>How many bytes a page copies: 512 but the last, which holds the remaining 256.</summary>
    public static int PageByteCount(int page)
    {
        if ((uint)page >= EscapeTextSheetFormat.PageCount)
            throw new ArgumentOutOfRangeException(nameof(page));

        // Pages 0 to 3 copy 512 bytes. Page 4 gets 2304 − 4 × 512 = 256, so the five pages cover
        // the source exactly.
        return Math.Min(EscapeTextSheetFormat.PageBytes,
            EscapeTextSheetFormat.ByteCount
                - page * EscapeTextSheetFormat.PageBytes);
    }

    /// <summary>The first character a page writes: the page offset over the 32-byte character size, continuing the alphabet at 386.</summary>
    public static int PageFirstCharacter(int page)
    {
        if ((uint)page >= EscapeTextSheetFormat.PageCount)
            throw new ArgumentOutOfRangeException(nameof(page));

        // Each 512-byte page holds 16 characters of 32 bytes. Page 2 starts at 386 + 1024 / 32 =
        // 418, and page 4 (8 characters) ends at 457.
        return EscapeTextSheetFormat.FirstCharacter
            + page * EscapeTextSheetFormat.PageBytes / EscapeTextSheetFormat.CharacterBytes;
    }
}

/// <summary>The escape text sheet's format: one 4bpp 8x8 tile per character.</summary>
public static partial class EscapeTextSheetFormat
{
    /// <summary>One uncompressed transfer.</summary>
    public const int PageBytes = 512;

    /// <summary>Where the sheet's tiles start in the alphabet.</summary>
    public const int FirstCharacter = 386;

    /// <summary>The text source's size.</summary>
    public const int ByteCount = 2304;

    /// <summary>The five transfers.</summary>
    public const int PageCount = 5;

    /// <summary>A 4bpp 8x8 tile.</summary>
    internal const int CharacterBytes = 32;

    /// <summary>The sheet, as written into the tree.</summary>
    public const string FileName = "mother-brain-escape-text-tiles.png";
}
