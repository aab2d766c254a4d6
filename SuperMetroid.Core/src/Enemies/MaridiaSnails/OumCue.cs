namespace SuperMetroid.Core.Enemies.MaridiaSnails;

internal readonly partial record struct OumCue(OumCueKind Kind);
