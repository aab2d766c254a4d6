/*
 * Name-only state graph node, created only within this assembly, whose ToString returns that name.
 */
namespace SuperMetroid.Core.Progression;

public sealed partial class LockedDoor
    : IStateGraphNode
{
    internal LockedDoor(string name)
    {
        Name = Ensure.NotNull(name);
    }

    public string Name { get; }

    public override string ToString()
    {
        return Name;
    }
}
