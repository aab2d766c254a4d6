/*
 * A state-graph node pairing a NorfairRidleyState with a 16-bit room-pixel body position. Each
 * instance serializes both members twice, first under parenthesised constructor-argument names and
 * then under its own property names. Only the Ridley state is reported to visitors as a child
 * node. Registration installs a writer, a reader-side factory and a visitor, then registers the
 * position type used for Body.
 */
using System.Runtime.CompilerServices;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Bosses.Ridley;

internal sealed partial record RidleyBreakupSource(NorfairRidleyState Ridley,
  Spatial.Position16<Spatial.RoomPixels> Body) : IStateGraphNode
{
  /// <summary>
  /// The parenthesised block comes first and mirrors the constructor's parameters, so a reader can
  /// rebuild the record before the own-field block is reached; swapping the two groups or their
  /// order changes the stream layout.
  /// </summary>
  private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Ridley_RidleyBreakupSource(IStateGraphWriter __writer)
  {
    __writer.Fields(2);
    __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Ridley_RidleyBreakupSource_0);
    __writer.Write(this.Ridley);
    __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Ridley_RidleyBreakupSource_1);
    // Body goes through WriteValue as an inline value, while Ridley goes through Write, which
    // matches Ridley alone being visited as a child.
    __writer.WriteValue<Spatial.Position16<Spatial.RoomPixels>>(Body);
    __StateWriteOwn_SuperMetroid_Core_Bosses_Ridley_RidleyBreakupSource(__writer);
  }

  private void __StateWriteOwn_SuperMetroid_Core_Bosses_Ridley_RidleyBreakupSource(IStateGraphWriter __writer)
  {
    __writer.Fields(2);
    __writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyBreakupSource_0);
    __writer.Write(this.Ridley);
    __writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyBreakupSource_1);
    __writer.WriteValue<Spatial.Position16<Spatial.RoomPixels>>(Body);
  }

  /// <summary>
  /// Body is not reported because it is a plain position value, not a graph node.
  /// </summary>
  private void __StateVisitOwn_SuperMetroid_Core_Bosses_Ridley_RidleyBreakupSource(IStateGraphVisitor __visitor)
  {
    __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyBreakupSource_0, this.Ridley);
  }

  private void __StateVisit_SuperMetroid_Core_Bosses_Ridley_RidleyBreakupSource(IStateGraphVisitor __visitor)
  {
    __StateVisitOwn_SuperMetroid_Core_Bosses_Ridley_RidleyBreakupSource(__visitor);
  }

  void IStateGraphNode.Describe(IStateGraphRegistry __registry)
  {
    __StateRegister(__registry);
  }

  internal static void __StateRegister(IStateGraphRegistry __registry)
  {
    // A false result means this type has already begun registration, so returning here stops
    // repeat work and recursive loops.
    if (!__registry.Begin(typeof(RidleyBreakupSource)))
      return;
    __registry.Node<RidleyBreakupSource>(new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyBreakupSource"),
      static (IStateGraphWriter __writer, RidleyBreakupSource __value) =>
        __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Ridley_RidleyBreakupSource(__writer),
      static (IStateGraphReader __reader) => new RidleyBreakupSource(__reader, default(StateGraphRestore)),
      static (RidleyBreakupSource __value, IStateGraphVisitor __visitor) =>
        __value.__StateVisit_SuperMetroid_Core_Bosses_Ridley_RidleyBreakupSource(__visitor),
      null);
    // Registered after the node so that Body's value type is also known to the registry.
    Spatial.Position16<Spatial.RoomPixels>.__StateRegister(__registry);
  }

  /// <summary>
  /// Each descriptor pairs the owning type's full name with a member name; the argument variants
  /// below wrap the name in parentheses to keep the two write groups distinct.
  /// </summary>
  private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Ridley_RidleyBreakupSource_0 =
    new("SuperMetroid.Core.Bosses.Ridley.RidleyBreakupSource", "Ridley");
  private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Ridley_RidleyBreakupSource_1 =
    new("SuperMetroid.Core.Bosses.Ridley.RidleyBreakupSource", "Body");
  private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Ridley_RidleyBreakupSource_0 =
    new("SuperMetroid.Core.Bosses.Ridley.RidleyBreakupSource", "(Ridley)");
  private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Ridley_RidleyBreakupSource_1 =
    new("SuperMetroid.Core.Bosses.Ridley.RidleyBreakupSource", "(Body)");
}
