/*
 * Adds state-graph support to the record whose two functions, Shown and Hidden, take a shown
 * result and a context. Registration gives the closed type a name and supplies a write delegate, a
 * factory driven by a reader and a visit delegate, then recurses into the unpaused shown type and
 * the hidden shown type. Serialising writes the two functions under argument descriptors first and
 * then again under field descriptors.
 */
namespace SuperMetroid.Core.Animation;

internal sealed partial record UnpausedHidingAnimationShownCases <TSegment, TFrame, TContext, TResult> : IStateGraphNode where TSegment: struct where TFrame: struct
{
  /// <summary>
  /// Field descriptors use the plain property names; the argument descriptors below add
  /// parentheses, so both blocks can be told apart.
  /// </summary>
  static readonly StateGraphField __StateField_SuperMetroid_Core_Animation_UnpausedHidingAnimationShownCases_4_0 = new ("SuperMetroid.Core.Animation.UnpausedHidingAnimationShownCases`4", "Shown");
  static readonly StateGraphField __StateField_SuperMetroid_Core_Animation_UnpausedHidingAnimationShownCases_4_1 = new ("SuperMetroid.Core.Animation.UnpausedHidingAnimationShownCases`4", "Hidden");
  static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Animation_UnpausedHidingAnimationShownCases_4_0 = new ("SuperMetroid.Core.Animation.UnpausedHidingAnimationShownCases`4", "(Shown)");
  static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Animation_UnpausedHidingAnimationShownCases_4_1 = new ("SuperMetroid.Core.Animation.UnpausedHidingAnimationShownCases`4", "(Hidden)");

  /// <summary>
  /// The argument block comes before the field block, and both list Shown before Hidden. Changing
  /// either order changes what the reader-based constructor in __StateRegister meets first.
  /// </summary>
  void __StateWriteRestoreOrder_SuperMetroid_Core_Animation_UnpausedHidingAnimationShownCases_4 (IStateGraphWriter __writer)
  {
    __writer.Fields (2);
    __writer.Field (__StateArgumentField_SuperMetroid_Core_Animation_UnpausedHidingAnimationShownCases_4_0);
    __writer.Write (Shown);
    __writer.Field (__StateArgumentField_SuperMetroid_Core_Animation_UnpausedHidingAnimationShownCases_4_1);
    __writer.Write (Hidden);
    __StateWriteOwn_SuperMetroid_Core_Animation_UnpausedHidingAnimationShownCases_4 (__writer);
  }

  /// <summary>
  /// Emits just the own-field block; the restore-order write calls it after its argument block.
  /// </summary>
  void __StateWriteOwn_SuperMetroid_Core_Animation_UnpausedHidingAnimationShownCases_4 (IStateGraphWriter __writer)
  {
    __writer.Fields (2);
    __writer.Field (__StateField_SuperMetroid_Core_Animation_UnpausedHidingAnimationShownCases_4_0);
    __writer.Write (Shown);
    __writer.Field (__StateField_SuperMetroid_Core_Animation_UnpausedHidingAnimationShownCases_4_1);
    __writer.Write (Hidden);
  }

  /// <summary>
  /// Traversal hands each function to the visitor under its field descriptor only.
  /// </summary>
  void __StateVisitOwn_SuperMetroid_Core_Animation_UnpausedHidingAnimationShownCases_4 (IStateGraphVisitor __visitor)
  {
    __visitor.Child (__StateField_SuperMetroid_Core_Animation_UnpausedHidingAnimationShownCases_4_0, Shown);
    __visitor.Child (__StateField_SuperMetroid_Core_Animation_UnpausedHidingAnimationShownCases_4_1, Hidden);
  }

  void __StateVisit_SuperMetroid_Core_Animation_UnpausedHidingAnimationShownCases_4 (IStateGraphVisitor __visitor)
  {
    __StateVisitOwn_SuperMetroid_Core_Animation_UnpausedHidingAnimationShownCases_4 (__visitor);
  }

  /// <summary>
  /// The explicit interface member delegates to the static method, so an instance can trigger
  /// registration of its closed type.
  /// </summary>
  void IStateGraphNode.Describe (IStateGraphRegistry __registry) => __StateRegister (__registry);
  internal static void __StateRegister (IStateGraphRegistry __registry)
  {
    // Ends early when Begin declines the type, so the node and the nested registrations below are
    // skipped.
    if (!__registry.Begin (typeof (global::SuperMetroid.Core.Animation.UnpausedHidingAnimationShownCases<TSegment, TFrame, TContext, TResult>))) return;
    // The four type arguments are part of the name, so each instantiation is registered
    // separately. The factory calls the constructor that takes a reader and a default second
    // argument.
    __registry.Node<global::SuperMetroid.Core.Animation.UnpausedHidingAnimationShownCases<TSegment, TFrame, TContext, TResult>> (new StateGraphName ("SuperMetroid.Core.Animation.UnpausedHidingAnimationShownCases`4", typeof(TSegment), typeof(TFrame), typeof(TContext), typeof(TResult)), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Animation_UnpausedHidingAnimationShownCases_4 (__writer), __reader => new UnpausedHidingAnimationShownCases<TSegment, TFrame, TContext, TResult>(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Animation_UnpausedHidingAnimationShownCases_4 (__visitor));
    // These are the first parameter types of the Shown and Hidden functions, registered so their
    // descriptions are available too.
    global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.Unpaused.__StateRegister (__registry);
    global::SuperMetroid.Core.Animation.AnimationHiddenShown<TSegment, TFrame>.__StateRegister (__registry);
  }
}
