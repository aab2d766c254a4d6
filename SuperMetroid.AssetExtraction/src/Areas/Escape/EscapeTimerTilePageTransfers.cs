/*
 * Each tile page names a first OBJ character and a byte count. Resolve turns the character into an
 * atlas offset relative to character 0x1E0, at 32 bytes per 4bpp tile, and copies that slice.
 */
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Areas.Escape;

// Byte ranges of the timer atlas that each tile page transfers.
public static partial class EscapeTimerTilePageTransfers
{
    public static int FirstCharacterOf(EscapeTimerTilePage page) => page switch
    {
        EscapeTimerTilePage.First => 480,
        EscapeTimerTilePage.Second => 496,
        _ => throw new InvalidOperationException($"Undefined {nameof(EscapeTimerTilePage)} {page}.")
    };

    public static int ByteCountOf(EscapeTimerTilePage page) => page switch
    {
        EscapeTimerTilePage.First => 512,
        EscapeTimerTilePage.Second => 288,
        _ => throw new InvalidOperationException($"Undefined {nameof(EscapeTimerTilePage)} {page}.")
    };

    public static ReadOnlyMemory<byte> Resolve(EscapeTimerCharacters atlas,
        EscapeTimerTilePage page)
    {
        ReadOnlySpan<byte> glyphs = Ensure.NotNull(atlas, nameof(atlas)).characters;
        // For Second this gives (496 - 480) * 32 = 512, covering bytes 512 to 799. First covers
        // bytes 0 to 511, which is 16 tiles against 9.
        int start = (FirstCharacterOf(page) - 0x1E0) * 32;
        // ToArray copies the range, so the result doesn't alias the atlas. Slice throws if the
        // atlas is shorter than the page.
        return glyphs.Slice(start, ByteCountOf(page)).ToArray();
    }
}
