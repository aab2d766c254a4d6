/*
 * Pairs a name with a read-only list of attract demo scenes, both fixed at construction; ToString
 * returns the name.
 */
namespace SuperMetroid.Core.Runtime.Attract;

public sealed partial class AttractDemoSet : IStateGraphNode
{
  internal AttractDemoSet(string name, IReadOnlyList<AttractDemoScene> scenes)
  {
    Name = name;
    Scenes = scenes;
  }

  public string Name { get; }

  public IReadOnlyList<AttractDemoScene> Scenes { get; }

  public override string ToString() => Name;
}
