namespace SuperMetroid.Core.Fx;

using SuperMetroid.Core.Spatial;

internal readonly partial record struct ConveyorBlock(HorizontalDirection Direction, ConveyorCarryCondition Condition) : IStateGraphNode;
