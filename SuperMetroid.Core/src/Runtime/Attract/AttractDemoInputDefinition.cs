using SuperMetroid.Core.Input;

namespace SuperMetroid.Core.Runtime.Attract;

public readonly partial record struct AttractDemoInputDefinition(
    DemoInputRecordingId Recording,
    DemoInputRecordingId? Continuation = null) : IStateGraphNode
{
}
