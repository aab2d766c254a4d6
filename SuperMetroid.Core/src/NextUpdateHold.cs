/*
 * A flag that HoldNextUpdate sets and Release clears.
 */
namespace SuperMetroid.Core;

public sealed partial class NextUpdateHold : IStateGraphNode
{
    public bool IsHeld { get; private set; }

    internal void HoldNextUpdate() => IsHeld = true;
    internal void Release() => IsHeld = false;
}
