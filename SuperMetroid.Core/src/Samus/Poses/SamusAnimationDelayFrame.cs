namespace SuperMetroid.Core.Samus.Poses;

internal readonly partial record struct SamusAnimationDelayFrame(SamusAnimationFrame Frame,
        SamusAnimationDelay Delay) : IStateGraphNode;
