namespace SuperMetroid.Core.Enemies.Rios;

internal readonly partial record struct RioCue(RioCueKind Kind) : IStateGraphNode;
