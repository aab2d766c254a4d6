namespace SuperMetroid.Core.Enemies.Corpses;

[StateGraph]
internal readonly partial record struct DeadTourianCue([StateGraph(0)] DeadTourianCueKind Kind);
