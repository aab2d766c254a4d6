namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The suit pickup's shade timing: <see cref="Show"/> marks the current step as shown, and the fade takes that mark once, clearing it.
/// </summary>
public sealed partial class SuitShadeAtColourStep : IStateGraphNode
{
    /// <summary>True when the current shade step is shown.</summary>
    internal bool IsDue { get; set; }

    /// <summary>Marks the current step as shown.</summary>
    internal void Show() => IsDue = true;

    /// <summary>Takes that mark and clears it.</summary>
    internal bool Take()
    {
        // Read then clear, so a shown step is taken once. Calling Show again before Take changes
        // nothing.
        bool due = IsDue;
        IsDue = false;
        return due;
    }
}
