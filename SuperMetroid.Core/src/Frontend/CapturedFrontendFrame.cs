using SuperMetroid.Core.Rendering;

namespace SuperMetroid.Core.Frontend;

/// <summary>One already-finished frontend frame, frozen in time, together with the <see cref="Snapshot"/> of what it displayed.</summary>
public readonly partial record struct CapturedFrontendFrame(FrontendFrame Frame, DisplayPacket Snapshot) : IStateGraphNode;
