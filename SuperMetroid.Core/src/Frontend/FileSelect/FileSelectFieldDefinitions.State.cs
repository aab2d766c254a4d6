namespace SuperMetroid.Core.Frontend.FileSelect;

/// <summary>
/// File-select field dimensions used by the decimal field renderer.
/// </summary>
static partial class FileSelectFieldDefinitions
{
    internal const int DigitBase = 10;
    /// <summary>
    /// 99 is the largest value two base-10 digits can show.
    /// </summary>
    internal const int MaximumTimePart = 99;
    internal const int ColonColumn = 2;
    internal const int GlyphWidthPixels = 8;
}
