/*
 * Botwoon's movement states: two shared stationary singletons and AlongPath, which copies a path
 * walk's path, direction and first step and lets internal code advance Step. The private
 * constructor keeps every subclass nested here.
 */
using SuperMetroid.Core;

namespace SuperMetroid.Core.Bosses.Botwoon;

public abstract partial class BotwoonMovement : IStateGraphNode {
  private BotwoonMovement() { }

  public static BotwoonMovement MoveTowardHole { get; } = new Standing();
  public static BotwoonMovement Finished { get; } = new Standing();

  private sealed partial class Standing : BotwoonMovement { }

  public sealed partial class AlongPath : BotwoonMovement {
    internal AlongPath(BotwoonPathWalk walk) {
      Path = walk.Path;
      Traversal = walk.Traversal;
      Step = walk.FirstStep;
    }

    internal BotwoonPathDefinition Path { get; }
    public BotwoonPathTraversal Traversal { get; }
    public int Step { get; internal set; }
  }
}
