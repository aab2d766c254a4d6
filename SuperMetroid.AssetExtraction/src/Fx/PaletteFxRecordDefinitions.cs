/*
 * Frame layouts are kept as ordered lists of parts, each part either writing Count consecutive
 * colours or skipping Count inks. When a layout is walked the way PaletteFxRecordShades.Shade
 * walks one, a skip advances only the ink, so the colour index counts written colours alone.
 */
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Fx;

/// <summary>
/// The source's palette-fx frame layouts, each spelled out by its parts:
/// "Writes15" writes 15 colours, "Writes3Skips9Writes1" writes three,
/// skips nine and writes one more.
/// </summary>
[StateGraph]
internal static partial class PaletteFxRecordDefinitions
{
    /// <summary>
    /// Single-part layouts fill Count consecutive inks with colours 0 to Count-1.
    /// </summary>
    internal static readonly PaletteFxRecordPart[] Writes15 = [new(false, 15)];
    internal static readonly PaletteFxRecordPart[] Writes2 = [new(false, 2)];
    internal static readonly PaletteFxRecordPart[] Writes4 = [new(false, 4)];
    internal static readonly PaletteFxRecordPart[] Writes1 = [new(false, 1)];
    internal static readonly PaletteFxRecordPart[] Writes3 = [new(false, 3)];
    internal static readonly PaletteFxRecordPart[] Writes8 = [new(false, 8)];
    internal static readonly PaletteFxRecordPart[] Writes16 = [new(false, 16)];
    internal static readonly PaletteFxRecordPart[] Writes7 = [new(false, 7)];
    /// <summary>
    /// This layout spans 13 inks but writes four colours: inks 0–2 take colours 0–2, inks 3–11 are
    /// left alone, and ink 12 takes colour 3.
    /// </summary>
    internal static readonly PaletteFxRecordPart[] Writes3Skips9Writes1 = [new(false, 3), new(true, 9), new(false, 1)];
    internal static readonly PaletteFxRecordPart[] Writes3Skips4Writes2 = [new(false, 3), new(true, 4), new(false, 2)];
    internal static readonly PaletteFxRecordPart[] Writes3Skips8Writes2 = [new(false, 3), new(true, 8), new(false, 2)];
    internal static readonly PaletteFxRecordPart[] Writes1Skips3Writes7 = [new(false, 1), new(true, 3), new(false, 7)];
    internal static readonly PaletteFxRecordPart[] Writes6 = [new(false, 6)];
    internal static readonly PaletteFxRecordPart[] Writes6Skips4Writes1 = [new(false, 6), new(true, 4), new(false, 1)];
    /// <summary>
    /// This layout spans 14 inks and writes eight colours, leaving inks 3–6 and 11–12 untouched.
    /// </summary>
    internal static readonly PaletteFxRecordPart[] Writes3Skips4Writes4Skips2Writes1 = [new(false, 3), new(true, 4), new(false, 4), new(true, 2), new(false, 1)];
    internal static readonly PaletteFxRecordPart[] Writes11 = [new(false, 11)];
    internal static readonly PaletteFxRecordPart[] Writes5 = [new(false, 5)];
}
