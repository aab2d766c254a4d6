namespace SuperMetroid.AssetExtraction.Video;

using System;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Compatibility;

/// <summary>
/// The two bytes one CGRAM slot takes, named as the bits the hardware reads, so the reading
/// of its top bit is visible rather than a run of shifts that happen to drop it.
/// </summary>
internal static partial class ColourWordCodec
{
    /// <summary>The bytes a colour word occupies.</summary>
    internal const int ByteCount = 2;

    /// <summary>
    /// These are the low fifteen bits: three five-bit channels with bit 15 cleared.
    /// </summary>
    private const int ColorBits = 0x7FFF;

    /// <summary>The width of one channel.</summary>
    private const int ChannelBits = 5;

    private const int ChannelMask = (1 << ChannelBits) - 1;
    private const int GreenShift = ChannelBits;
    /// <summary>
    /// Red sits in bits 0-4, green in bits 5-9 and blue in bits 10-14.
    /// </summary>
    private const int BlueShift = 2 * ChannelBits;

    /// <summary>
    /// Words built rather than read from CGRAM must leave bit 15 clear, so $8000 throws here.
    /// </summary>
    internal static RgbColor FromWord(ushort word)
    {
        if ((word & 0x8000) != 0)
        {
            throw new ArgumentOutOfRangeException(
                nameof(word),
                word,
                $"Colour word ${word:X4} sets bit 15, which is not a colour bit.");
        }

        return Decode(word);
    }

    /// <summary>
    /// A word read straight out of CGRAM, which the hardware takes the colour from with the
    /// top bit ignored. The reading is the game's, so the top bit is ignored rather than
    /// refused.
    /// </summary>
    internal static RgbColor FromWordIgnoringTopBit(int word) => Decode(word & ColorBits);

    /// <summary>
    /// Whether a word names a colour exactly: in range, and a colour this codec would have
    /// chosen.
    /// </summary>
    internal static bool IsColorWord(int word) =>
        FromWordIgnoringTopBit(checked((ushort)word)).ToWord() == word;

    /// <summary>
    /// This packs the three fade levels back into their bit positions; red 31, green 0 and blue 31
    /// give $7C1F.
    /// </summary>
    internal static ushort ToWord(this RgbColor colour)
    {
        var levels = colour.FadeLevels;
        return (ushort)(levels.Red | (levels.Green << GreenShift) | (levels.Blue << BlueShift));
    }

    /// <summary>
    /// Callers have already cleared or refused bit 15.
    /// </summary>
    private static RgbColor Decode(int word) =>
        new FadeLevelColour(
                word & ChannelMask,
                (word >> GreenShift) & ChannelMask,
                (word >> BlueShift) & ChannelMask)
            .ToColour();
}
