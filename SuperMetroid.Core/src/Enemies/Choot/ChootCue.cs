namespace SuperMetroid.Core.Enemies.Choot;

/// <summary>
/// One typed choot animation cue, identified by its
/// <see cref="ChootCueKind"/>.
/// </summary>
internal readonly partial record struct ChootCue(ChootCueKind Kind);
