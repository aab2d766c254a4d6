/*
 * Plays an attract scene's demo input: the constructor loads and enables the scene's recording,
 * and each Step advances it, first switching to the continuation recording when the script is
 * enabled and has a position.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Input;

namespace SuperMetroid.Core.Runtime.Attract;

public sealed partial class AttractDemoInput : IStateGraphNode
{
    DemoInputRecordingId? _continuation;

    public DemoInputState Script { get; }

    public AttractDemoInput(AttractDemoScene scene)
    {
        Ensure.NotNull(scene);

        _continuation = scene.Input.Continuation;
        Script = new DemoInputState();
        Script.Load(scene.Input.Recording);
        Script.Enable();
    }

    public void Step()
    {
        if (Script.Enabled && Script.Position is not null && _continuation is { } continuation)
        {
            // Clearing the stored continuation before loading it means the switch happens at most
            // once.
            _continuation = null;
            Script.Load(continuation);
        }

        Script.Step();
    }
}
