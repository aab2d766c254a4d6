namespace SuperMetroid.Core.Enemies.Boyon;

internal readonly partial record struct BoyonCue(BoyonCueKind Kind);
