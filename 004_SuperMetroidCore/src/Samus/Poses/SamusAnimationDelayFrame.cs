using SuperMetroid.Core.Generated.State;
using SuperMetroid.Core.Share.State;

namespace SuperMetroid.Core.Samus.Poses;

internal readonly partial record struct SamusAnimationDelayFrame(SamusAnimationFrame Frame,
        SamusAnimationDelay Delay) : IStateGraphNode;
