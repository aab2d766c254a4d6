using SuperMetroid.Core;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// Converts between signed static-count table words and constructor values.
/// </summary>
public static partial class SamusCountWords
{
    /// <summary>
    /// Words 0..65535 are read as signed 16-bit, so 0xFFFF gives -1 and 0x8000 gives -32768.
    /// </summary>
    public static int Decode(int word) => unchecked((short)Ensure.BetweenInclusive(0, ushort.MaxValue, word, nameof(word)));

    /// <summary>
    /// Inverse of Decode: -1 becomes 0xFFFF.
    /// </summary>
    public static ushort Encode(int value) => unchecked((ushort)CountsRunBelowZero.Require(value));
}
