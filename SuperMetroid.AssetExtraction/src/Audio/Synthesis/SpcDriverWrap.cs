using System;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

/// <summary>
/// C#'s native 8-bit and 16-bit unsigned wrappers for the SPC700
/// mod-256 and mod-65536 arithmetic being calibrated.
/// </summary>
internal static partial class SpcDriverWrap
{
    private const int ByteRange = 0x100;
    private const int WordRange = 0x10000;

    /// <summary>
    /// unchecked((byte)-1) is 255, so this keeps the low 8 bits; -1 becomes 255.
    /// </summary>
    public static int Byte(int value) => value & unchecked((byte)-1);

    /// <summary>
    /// Masks with $FFFF; -1 becomes 65535.
    /// </summary>
    public static int Word(int value) => value & unchecked((ushort)-1);
}
