namespace SuperMetroid.Core.Compatibility;

// Rio's animation running out is recorded for it to act on rather than acted on where the animation ran out.
public sealed partial class RioAnimationFinish : IStateGraphNode
{
    internal bool IsRaised { get; set; }

    internal void Raise() => IsRaised = true;

    /// <summary>
    /// Reports a raised finish once, then clears it.
    /// </summary>
    internal bool Take()
    {
        bool raised = IsRaised;
        IsRaised = false;
        return raised;
    }

    /// <summary>
    /// Clears without reporting, unlike Take.
    /// </summary>
    internal void Forget() => IsRaised = false;
}
