using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace SuperMetroid.Core.Input;

/// <summary>
/// How a demo input tape ends: it may simply stop and leave every input
/// released, or keep holding the last input.
/// </summary>
public abstract partial record DemoRecordingEnd : IStateGraphNode
{
    public static DemoRecordingEnd Stops { get; } = new Stop();
    public static DemoRecordingEnd HoldsLastInput { get; } = new HoldLastInput();

    public sealed partial record Stop : DemoRecordingEnd;
    public sealed partial record HoldLastInput : DemoRecordingEnd;
}

/// <summary>
/// A demo input tape that stops at its end, together with the cue it signals.
/// </summary>
public sealed partial record DemoSignallingRecording : IStateGraphNode
{
    public DemoSignallingRecording(IReadOnlyList<DemoInput> inputs, DemoInputCue signal)
    {
        // The end is always Stops, so every input is released once the tape runs out instead of
        // holding the last one.
        Recording = new DemoRecording(inputs, DemoRecordingEnd.Stops);
        Signal = signal;
    }

    public DemoRecording Recording { get; }
    public DemoInputCue Signal { get; }
}
