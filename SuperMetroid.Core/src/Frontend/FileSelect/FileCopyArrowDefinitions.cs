/*
 * Lists the four copy-arrow shapes in a fixed order, builds each shape's sprite frame name, and
 * holds glow timing and screen-position constants for the arrows.
 */
using System.Collections.Generic;

namespace SuperMetroid.Core.Frontend.FileSelect;

public static partial class FileCopyArrowDefinitions
{
    public static IReadOnlyList<FileCopyArrowShape> Shapes { get; } = [FileCopyArrowShape.ShortDown, FileCopyArrowShape.ShortUp, FileCopyArrowShape.LongDown, FileCopyArrowShape.LongUp];
    /// <summary>
    /// The name is "CopyArrow." plus the shape's key from the installed key table, so the sheet
    /// needs a frame with exactly that name.
    /// </summary>
    public static string FrameName(FileCopyArrowShape shape) => $"CopyArrow.{FileCopyArrowShapeKeys.Installed.Of(shape)}";
    public const int InitialGlowDelay = 8;
    internal const int GlowDelay = 4;
    public const int RotationSteps = 7;
    internal const int OriginX = 20;
    internal const int UpperShortArrowY = 88;
    internal const int LowerShortArrowY = 120;
    internal const int LongArrowY = 104;
}
