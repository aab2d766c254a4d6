/*
 * A named state graph node tied to one area, constructible only within this assembly, whose text
 * form is its name.
 */
namespace SuperMetroid.Core.Progression;

public sealed partial class LoadStation
    : IStateGraphNode
{
    internal LoadStation(string name, AreaId area)
    {
        Name = Ensure.NotNull(name);
        Area = area;
    }

    public string Name { get; }
    public AreaId Area { get; }

    public override string ToString()
    {
        return Name;
    }
}
