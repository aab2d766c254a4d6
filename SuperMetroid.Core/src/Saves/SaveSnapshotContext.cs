using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Saves;

// The facts one exit-save emission needs. The caller (coordinator) assembles it; every member is
// required at initialization.
public sealed partial record SaveSnapshotContext : IStateGraphNode
{
    /// <summary>
    /// Being a record, contexts compare by member values, and a with-expression copy keeps every
    /// required member already set.
    /// </summary>
    public required LoadStation Checkpoint { get; init; }
    public required GameClockReading GameTime { get; init; }
    public required ControllerBindings ControllerBindings { get; init; }
    public required bool MoonwalkEnabled { get; init; }
    public required bool IconCancelEnabled { get; init; }
    public required TextLanguage Language { get; init; }
}
