namespace SuperMetroid.Core.Enemies.Corpses;

[StateGraphNode]
internal readonly partial record struct DeadTourianCue([StateGraphWrite(0)] DeadTourianCueKind Kind);
