namespace SuperMetroid.Core.Enemies;

/// <summary>An event raised by an enemy's pass step for the engine to act on. An enemy publishes
/// concrete subclasses through <see cref="EnemyPassEvents.Publish" />.</summary>
public abstract partial record EnemyPassEvent : IStateGraphNode;
