namespace SuperMetroid.Core;

/// <summary>
/// Counts the updates since it was started or last restarted: its age.
/// </summary>
public sealed partial class ElapsedUpdates : IStateGraphNode {

    public int Age { get; private set; }

    /// <summary>One more update has passed.</summary>
    internal void Count() => Age++;

    /// <summary>Started over, at age zero.</summary>
    internal void Restart() => Age = 0;
}
