/*
 * Keeps one boolean latch. Cancel raises it, and Take returns its value while lowering it. Any
 * number of cancellations before a Take are therefore reported once, and a second Take in a row
 * returns false. The flag is written to the state graph as a scalar and read back by the restoring
 * constructor, so a cancellation that is still waiting survives a save and restore.
 */
namespace SuperMetroid.Core.Compatibility;

/// <summary>A latch set when a pose transition is cancelled and taken once by the next reader.</summary>
public sealed partial class PoseTransitionCancellation:IStateGraphNode
{
  /// <summary>
  /// The setter is internal too, so code in the same assembly can raise or clear the latch directly
  /// without going through Cancel or Take.
  /// </summary>
  internal bool IsWaiting { get; set; }

  public PoseTransitionCancellation()
  {
  }

  internal void Cancel() => this.IsWaiting = true;

  internal bool Take()
  {
    // Reading before clearing makes the latch one-shot: this caller gets the old value, and the
    // flag is already false for the next reader.
    var was = this.IsWaiting;
    this.IsWaiting = false;
    return was;
  }

  void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

  internal static void __StateRegister(IStateGraphRegistry __registry)
  {
    if (!__registry.Begin(typeof(PoseTransitionCancellation)))
      return;

    __registry.Node(new StateGraphName("SuperMetroid.Core.Compatibility.PoseTransitionCancellation"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_PoseTransitionCancellation(__writer), __reader => new PoseTransitionCancellation(__reader, default(StateGraphRestore)), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Compatibility_PoseTransitionCancellation(__visitor), null);
  }

  private void __StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_PoseTransitionCancellation(IStateGraphWriter __writer)
  {
    __StateWriteOwn_SuperMetroid_Core_Compatibility_PoseTransitionCancellation(__writer);
  }

  private void __StateWriteOwn_SuperMetroid_Core_Compatibility_PoseTransitionCancellation(IStateGraphWriter __writer)
  {
    __writer.Fields(1);
    __writer.Field(__StateField_SuperMetroid_Core_Compatibility_PoseTransitionCancellation_0);
    __writer.WriteScalar(this.IsWaiting);
  }

  private void __StateVisitOwn_SuperMetroid_Core_Compatibility_PoseTransitionCancellation(IStateGraphVisitor __visitor)
  {
  }

  private void __StateVisit_SuperMetroid_Core_Compatibility_PoseTransitionCancellation(IStateGraphVisitor __visitor)
  {
    __StateVisitOwn_SuperMetroid_Core_Compatibility_PoseTransitionCancellation(__visitor);
  }

  [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
  private PoseTransitionCancellation(IStateGraphReader __reader, StateGraphRestore __restore)
  {
    __reader.Created(this);
    __reader.Fields(1);
    __reader.Field(__StateField_SuperMetroid_Core_Compatibility_PoseTransitionCancellation_0);
    this.IsWaiting = __reader.ReadScalar<bool>();

    return;
  }

  private static readonly StateGraphField __StateField_SuperMetroid_Core_Compatibility_PoseTransitionCancellation_0 = new StateGraphField("SuperMetroid.Core.Compatibility.PoseTransitionCancellation", "IsWaiting");
}
