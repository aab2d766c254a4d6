namespace SuperMetroid.Core.Enemies.Kago;

/// <summary>
/// Value equality on Kind, so two cues of the same kind compare equal.
/// </summary>
internal readonly partial record struct KagoBugProjectileCue(KagoBugProjectileCueKind Kind);
