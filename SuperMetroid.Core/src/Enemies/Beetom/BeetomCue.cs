namespace SuperMetroid.Core.Enemies.Beetom;

/// <summary>
/// Holds only the kind, so record-struct equality treats any two cues of one kind as equal.
/// </summary>
internal readonly partial record struct BeetomCue(BeetomCueKind Kind);
