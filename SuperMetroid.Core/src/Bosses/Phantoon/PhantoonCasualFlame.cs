namespace SuperMetroid.Core.Bosses.Phantoon;

/// <summary>One casual flame in a burst, spawned after a wait.</summary>
/// <param name="WaitBeforeUpdates">Updates to wait before this flame spawns.</param>
public sealed partial record PhantoonCasualFlame(int WaitBeforeUpdates) : IStateGraphNode;
