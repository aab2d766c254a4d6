namespace SuperMetroid.Core.Samus.Poses;

public readonly partial record struct SamusAnimationFrame(SamusAnimationSegmentName Segment,
    int Frame) : IStateGraphNode;
