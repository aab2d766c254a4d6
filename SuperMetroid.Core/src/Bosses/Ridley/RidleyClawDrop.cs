/*
 * Holds one integer per Ridley claw height and picks the one that matches a RidleyClawHeight
 * value. RidleyClawOffsets.Below builds one with 35, 46 and 56 pixels for the standing,
 * half-extended and extended heights. The struct is also a state-graph node: it writes its three
 * integers as constructor arguments and then again as its own fields. Registration records a
 * layout signature that lists all six entries.
 */
using System.Runtime.CompilerServices;

namespace SuperMetroid.Core.Bosses.Ridley;

/// <remarks>Named/selected height vocabulary. Values remain parity structure where noted.</remarks>
internal readonly partial record struct RidleyClawDrop(int Standing,
  int LegsHalfExtended,
  int LegsExtended) : IStateGraphNode
{
  /// <summary>
  /// The switch maps each enum member to its own property; for Below,
  /// For(RidleyClawHeight.LegsHalfExtended) returns 46. Any other value, such as an integer cast to
  /// the enum, throws ArgumentOutOfRangeException instead of falling back to a default height.
  /// </summary>
  internal int For(RidleyClawHeight height) => height switch
  {
    RidleyClawHeight.Standing => Standing,
    RidleyClawHeight.LegsHalfExtended => LegsHalfExtended,
    RidleyClawHeight.LegsExtended => LegsExtended,
    _ => throw new ArgumentOutOfRangeException(nameof(height), height,
      "Ridley has three claw heights."),
  };

  /// <summary>
  /// The argument block lets the record be rebuilt from its constructor parameters, and the
  /// own-field block that follows repeats the same three values under their property names.
  /// </summary>
  private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Ridley_RidleyClawDrop(IStateGraphWriter __writer)
  {
    __writer.Fields(3);
    __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Ridley_RidleyClawDrop_0);
    // Heights are written as scalars because they are plain integers with no graph identity.
    __writer.WriteScalar<int>(Standing);
    __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Ridley_RidleyClawDrop_1);
    __writer.WriteScalar<int>(LegsHalfExtended);
    __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Ridley_RidleyClawDrop_2);
    __writer.WriteScalar<int>(LegsExtended);
    __StateWriteOwn_SuperMetroid_Core_Bosses_Ridley_RidleyClawDrop(__writer);
  }

  private void __StateWriteOwn_SuperMetroid_Core_Bosses_Ridley_RidleyClawDrop(IStateGraphWriter __writer)
  {
    __writer.Fields(3);
    __writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyClawDrop_0);
    __writer.WriteScalar<int>(Standing);
    __writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyClawDrop_1);
    __writer.WriteScalar<int>(LegsHalfExtended);
    __writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyClawDrop_2);
    __writer.WriteScalar<int>(LegsExtended);
  }

  /// <summary>
  /// Left empty because the three integers hold no child nodes to visit.
  /// </summary>
  private void __StateVisitOwn_SuperMetroid_Core_Bosses_Ridley_RidleyClawDrop(IStateGraphVisitor __visitor)
  {
  }

  private void __StateVisit_SuperMetroid_Core_Bosses_Ridley_RidleyClawDrop(IStateGraphVisitor __visitor)
  {
    __StateVisitOwn_SuperMetroid_Core_Bosses_Ridley_RidleyClawDrop(__visitor);
  }

  void IStateGraphNode.Describe(IStateGraphRegistry __registry)
  {
    __StateRegister(__registry);
  }

  internal static void __StateRegister(IStateGraphRegistry __registry)
  {
    // Returning on false avoids registering this type a second time.
    if (!__registry.Begin(typeof(RidleyClawDrop)))
      return;
    // The final string lists every written entry as name:type in write order, argument fields
    // first, so renaming, reordering or retyping a member must keep this text in step with both
    // write methods.
    __registry.Node<RidleyClawDrop>(new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyClawDrop"),
      static (IStateGraphWriter __writer, RidleyClawDrop __value) =>
        __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Ridley_RidleyClawDrop(__writer),
      static (IStateGraphReader __reader) => new RidleyClawDrop(__reader, default(StateGraphRestore)),
      static (RidleyClawDrop __value, IStateGraphVisitor __visitor) =>
        __value.__StateVisit_SuperMetroid_Core_Bosses_Ridley_RidleyClawDrop(__visitor),
      "SuperMetroid.Core.Bosses.Ridley.RidleyClawDrop{(Standing):int;(LegsHalfExtended):int;(LegsExtended):int;Standing:int;LegsHalfExtended:int;LegsExtended:int;}");
  }

  /// <summary>
  /// Descriptors for the own-field group; the parenthesised ones further down label the
  /// constructor-argument group.
  /// </summary>
  private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Ridley_RidleyClawDrop_0 =
    new("SuperMetroid.Core.Bosses.Ridley.RidleyClawDrop", "Standing");
  private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Ridley_RidleyClawDrop_1 =
    new("SuperMetroid.Core.Bosses.Ridley.RidleyClawDrop", "LegsHalfExtended");
  private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Ridley_RidleyClawDrop_2 =
    new("SuperMetroid.Core.Bosses.Ridley.RidleyClawDrop", "LegsExtended");
  private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Ridley_RidleyClawDrop_0 =
    new("SuperMetroid.Core.Bosses.Ridley.RidleyClawDrop", "(Standing)");
  private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Ridley_RidleyClawDrop_1 =
    new("SuperMetroid.Core.Bosses.Ridley.RidleyClawDrop", "(LegsHalfExtended)");
  private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Ridley_RidleyClawDrop_2 =
    new("SuperMetroid.Core.Bosses.Ridley.RidleyClawDrop", "(LegsExtended)");
}
