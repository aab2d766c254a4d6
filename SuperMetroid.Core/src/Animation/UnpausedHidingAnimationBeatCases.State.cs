/*
 * Adds state-graph support to the record that holds the two beat-match delegates, Unpaused and
 * Hidden. Registration names the closed generic type and supplies three delegates: a writer, a
 * factory that builds the record from a reader, and a visitor. It then registers the two beat
 * types those delegates take. Writing emits both delegates twice, first as constructor arguments
 * and then as own fields.
 */
namespace SuperMetroid.Core.Animation;

internal sealed partial record UnpausedHidingAnimationBeatCases <TFrame, TEvent, TPlay, TResult> : IStateGraphNode where TFrame: struct
{
  /// <summary>
  /// These descriptors name the own fields after the record properties. The argument descriptors
  /// below wrap the same names in parentheses, so argument entries and field entries carry
  /// different names.
  /// </summary>
  static readonly StateGraphField __StateField_SuperMetroid_Core_Animation_UnpausedHidingAnimationBeatCases_4_0 = new ("SuperMetroid.Core.Animation.UnpausedHidingAnimationBeatCases`4", "Unpaused");
  static readonly StateGraphField __StateField_SuperMetroid_Core_Animation_UnpausedHidingAnimationBeatCases_4_1 = new ("SuperMetroid.Core.Animation.UnpausedHidingAnimationBeatCases`4", "Hidden");
  static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Animation_UnpausedHidingAnimationBeatCases_4_0 = new ("SuperMetroid.Core.Animation.UnpausedHidingAnimationBeatCases`4", "(Unpaused)");
  static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Animation_UnpausedHidingAnimationBeatCases_4_1 = new ("SuperMetroid.Core.Animation.UnpausedHidingAnimationBeatCases`4", "(Hidden)");

  /// <summary>
  /// Argument entries come first and the own fields follow, so one record writes two blocks of two
  /// entries each. Keep this order in step with the reader-based constructor that __StateRegister
  /// uses.
  /// </summary>
  void __StateWriteRestoreOrder_SuperMetroid_Core_Animation_UnpausedHidingAnimationBeatCases_4 (IStateGraphWriter __writer)
  {
    __writer.Fields (2);
    __writer.Field (__StateArgumentField_SuperMetroid_Core_Animation_UnpausedHidingAnimationBeatCases_4_0);
    __writer.Write (Unpaused);
    __writer.Field (__StateArgumentField_SuperMetroid_Core_Animation_UnpausedHidingAnimationBeatCases_4_1);
    __writer.Write (Hidden);
    __StateWriteOwn_SuperMetroid_Core_Animation_UnpausedHidingAnimationBeatCases_4 (__writer);
  }

  /// <summary>
  /// Writes only the own-field block and is reused as the tail of the restore-order write.
  /// </summary>
  void __StateWriteOwn_SuperMetroid_Core_Animation_UnpausedHidingAnimationBeatCases_4 (IStateGraphWriter __writer)
  {
    __writer.Fields (2);
    __writer.Field (__StateField_SuperMetroid_Core_Animation_UnpausedHidingAnimationBeatCases_4_0);
    __writer.Write (Unpaused);
    __writer.Field (__StateField_SuperMetroid_Core_Animation_UnpausedHidingAnimationBeatCases_4_1);
    __writer.Write (Hidden);
  }

  /// <summary>
  /// Reports each delegate as a child under its own-field descriptor; the argument descriptors play
  /// no part in traversal.
  /// </summary>
  void __StateVisitOwn_SuperMetroid_Core_Animation_UnpausedHidingAnimationBeatCases_4 (IStateGraphVisitor __visitor)
  {
    __visitor.Child (__StateField_SuperMetroid_Core_Animation_UnpausedHidingAnimationBeatCases_4_0, Unpaused);
    __visitor.Child (__StateField_SuperMetroid_Core_Animation_UnpausedHidingAnimationBeatCases_4_1, Hidden);
  }

  void __StateVisit_SuperMetroid_Core_Animation_UnpausedHidingAnimationBeatCases_4 (IStateGraphVisitor __visitor)
  {
    __StateVisitOwn_SuperMetroid_Core_Animation_UnpausedHidingAnimationBeatCases_4 (__visitor);
  }

  /// <summary>
  /// Forwards to the static registration, so code holding only an instance can describe its type.
  /// </summary>
  void IStateGraphNode.Describe (IStateGraphRegistry __registry) => __StateRegister (__registry);
  internal static void __StateRegister (IStateGraphRegistry __registry)
  {
    // Returns at once when Begin refuses the type, before any naming or recursion, which keeps the
    // calls below from running again for that type.
    if (!__registry.Begin (typeof (global::SuperMetroid.Core.Animation.UnpausedHidingAnimationBeatCases<TFrame, TEvent, TPlay, TResult>))) return;
    // The name joins the generic definition name with all four type arguments, so each closed
    // instantiation gets its own entry. The factory passes default as the constructor's second
    // argument.
    __registry.Node<global::SuperMetroid.Core.Animation.UnpausedHidingAnimationBeatCases<TFrame, TEvent, TPlay, TResult>> (new StateGraphName ("SuperMetroid.Core.Animation.UnpausedHidingAnimationBeatCases`4", typeof(TFrame), typeof(TEvent), typeof(TPlay), typeof(TResult)), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Animation_UnpausedHidingAnimationBeatCases_4 (__writer), __reader => new UnpausedHidingAnimationBeatCases<TFrame, TEvent, TPlay, TResult>(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Animation_UnpausedHidingAnimationBeatCases_4 (__visitor));
    // Registers the parameter types of both delegates so that their node descriptions exist as
    // well.
    global::SuperMetroid.Core.Animation.AnimationBeat<TFrame, TEvent>.Unpaused.__StateRegister (__registry);
    global::SuperMetroid.Core.Animation.AnimationHiddenBeat<TFrame, TEvent>.__StateRegister (__registry);
  }
}
