namespace SuperMetroid.Core.Areas.Ceres;

using System.Diagnostics.CodeAnalysis;

internal readonly partial record struct CeresDoorCue(CeresDoorCueKind Kind);
