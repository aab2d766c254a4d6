namespace SuperMetroid.Core.Input;

/// <summary>
/// Recorded as gameplay actions, not physical buttons, so no binding is stored with the demo.
/// </summary>
public readonly partial record struct DemoInput(GameplayAction Held, GameplayAction NewlyPressed, int Duration) : IStateGraphNode;
