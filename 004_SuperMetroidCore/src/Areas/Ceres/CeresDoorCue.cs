namespace SuperMetroid.Core.Areas.Ceres;

using System.Diagnostics.CodeAnalysis;

internal enum CeresDoorCueKind : byte
{
    /// <summary>
    /// Sole kind; the byte backing keeps each cue one byte wide.
    /// </summary>
    PlatformCadence
}

internal readonly partial record struct CeresDoorCue(CeresDoorCueKind Kind);
