namespace SuperMetroid.Core.Enemies.Metroids;

/// <summary>An immediate message from the Metroid behavior to its host-owned peripheral actors.</summary>
internal readonly partial record struct MetroidCue(MetroidCueKind Kind) : IStateGraphNode;
