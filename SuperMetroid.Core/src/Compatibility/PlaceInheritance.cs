/*
 * Keeps a fixed-size array of occupants, one per place, where each update passes the place's prior
 * occupant to a caller's rule and stores whatever that rule returns. Inherit is the only method
 * that changes the array, so an occupant stays in its place across calls until a later rule
 * returns something else or null. The array is written to the state graph, read back by the
 * restoring constructor, and visited as a child so its occupants are reached as part of the graph.
 */
using System;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Compatibility;

/// <summary>Places carry their prior occupant over unless the final inheritance rule replaces that occupant.</summary>
public sealed partial class PlaceInheritance<TOccupant>:IStateGraphNode where TOccupant:class
{
  private readonly TOccupant?[] _occupants;

  /// <summary>
  /// The array length is what Ensure.BetweenInclusive returns for bounds 1 and int.MaxValue, and
  /// every place starts with no occupant.
  /// </summary>
  public PlaceInheritance(int placeCount) => this._occupants = new TOccupant?[Ensure.BetweenInclusive(1, int.MaxValue, placeCount)];

  /// <remarks><paramref name="occupy"/> receives the place's prior occupant, possibly none, and its result becomes the place's occupant.</remarks>
  public TOccupant? Inherit(int place, Func<TOccupant?, TOccupant?> occupy)
  {
    // The place index is not checked here: the null check on occupy runs first, then an index
    // outside the array throws IndexOutOfRangeException while the argument is read, before occupy
    // runs.
    var occupant = (Ensure.NotNull(occupy)).Invoke(this._occupants[place]);
    // Storing the result, even null, is what lets the next call for this place see it as the prior
    // occupant.
    this._occupants[place] = occupant;
    return occupant;
  }

  void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

  internal static void __StateRegister(IStateGraphRegistry __registry)
  {
    if (!__registry.Begin(typeof(PlaceInheritance<TOccupant>)))
      return;

    __registry.Node(new StateGraphName("SuperMetroid.Core.Compatibility.PlaceInheritance`1", typeof(TOccupant)), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_PlaceInheritance_1(__writer), __reader => new PlaceInheritance<TOccupant>(__reader, default(StateGraphRestore)), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Compatibility_PlaceInheritance_1(__visitor), null);
    __registry.Array<TOccupant>();
  }

  private void __StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_PlaceInheritance_1(IStateGraphWriter __writer)
  {
    __StateWriteOwn_SuperMetroid_Core_Compatibility_PlaceInheritance_1(__writer);
  }

  private void __StateWriteOwn_SuperMetroid_Core_Compatibility_PlaceInheritance_1(IStateGraphWriter __writer)
  {
    __writer.Fields(1);
    __writer.Field(__StateField_SuperMetroid_Core_Compatibility_PlaceInheritance_1_0);
    __writer.Write(this._occupants);
  }

  private void __StateVisitOwn_SuperMetroid_Core_Compatibility_PlaceInheritance_1(IStateGraphVisitor __visitor)
  {
    __visitor.Child(__StateField_SuperMetroid_Core_Compatibility_PlaceInheritance_1_0, this._occupants);
  }

  private void __StateVisit_SuperMetroid_Core_Compatibility_PlaceInheritance_1(IStateGraphVisitor __visitor)
  {
    __StateVisitOwn_SuperMetroid_Core_Compatibility_PlaceInheritance_1(__visitor);
  }

  [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
  private PlaceInheritance(IStateGraphReader __reader, StateGraphRestore __restore)
  {
    __reader.Created(this);
    __reader.Fields(1);
    __reader.Field(__StateField_SuperMetroid_Core_Compatibility_PlaceInheritance_1_0);
    this._occupants = __reader.Read<TOccupant[]>();

    return;
  }

  private static readonly StateGraphField __StateField_SuperMetroid_Core_Compatibility_PlaceInheritance_1_0 = new StateGraphField("SuperMetroid.Core.Compatibility.PlaceInheritance`1", "_occupants");
}
