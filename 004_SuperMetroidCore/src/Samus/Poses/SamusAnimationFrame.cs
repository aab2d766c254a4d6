using SuperMetroid.Core.Generated.State;
using SuperMetroid.Core.Share.State;

namespace SuperMetroid.Core.Samus.Poses;

public readonly partial record struct SamusAnimationFrame(SamusAnimationSegmentName Segment,
    int Frame) : IStateGraphNode;
