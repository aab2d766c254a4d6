namespace SuperMetroid.Core.Areas.Ceres;

using System.Diagnostics.CodeAnalysis;

internal readonly record struct CeresDoorCue(CeresDoorCueKind Kind);
