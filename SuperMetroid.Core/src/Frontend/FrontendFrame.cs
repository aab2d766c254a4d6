using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Frontend;

/// <summary>The outward source of one frontend frame's result.</summary>
public readonly partial record struct FrontendFrame(
    SuperMetroidGameState GameState, string Phase, int FrameNumber,
    AudioFrameEvents Audio) : IStateGraphNode;
