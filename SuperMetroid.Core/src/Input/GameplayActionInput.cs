/*
 * Latch turns each frame's actions into held and newly pressed sets, while UseDemoInput swaps in
 * demo values and returns a handle whose Dispose puts back the values that were current at the
 * call. The demo swap leaves _previous alone, so the next Latch still compares against the last
 * latched frame.
 */
using System;

namespace SuperMetroid.Core.Input;

/// <summary>
/// Latched gameplay actions, which a running demo can temporarily override.
/// </summary>
public sealed partial class GameplayActionInput : IStateGraphNode
{
    private GameplayAction _previous;

    public GameplayAction Current { get; private set; }
    public GameplayAction NewlyPressed { get; private set; }

    internal IDisposable UseDemoInput(GameplayAction held, GameplayAction newlyPressed)
    {
        DemoInputRestore restore = new(this, Current, NewlyPressed);
        Current = held;
        NewlyPressed = newlyPressed;
        return restore;
    }

    public void Latch(GameplayAction actions)
    {
        Current = actions;
        // A bit counts as newly pressed only if it was absent last latch, e.g. previous Jump, now
        // Jump|Shoot gives Shoot.
        NewlyPressed = Current & ~_previous;
        _previous = Current;
    }

    private sealed partial class DemoInputRestore(
        GameplayActionInput owner,
        GameplayAction held,
        GameplayAction newlyPressed
    ) : IDisposable, IStateGraphNode
    {
        private bool disposed;

        public void Dispose()
        {
            // A repeated Dispose changes nothing.
            if (disposed) return;
            owner.Current = held;
            owner.NewlyPressed = newlyPressed;
            disposed = true;
        }
    }
}
