/*
 * Answers whether a pose admits weapons by looking the pose up in a read-only dictionary given at
 * construction. That dictionary is the only state: it is written to and read from the state graph
 * and visited as a child. Map registers the pose-to-flag mapping alongside the node. A lookup
 * never falls back to a default value, so a pose missing from the table is an error rather than a
 * "no".
 */
using System;
using System.Collections.Generic;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Compatibility;

/// <summary>Whether each pose admits weapons, read from a fixed table.</summary>
public sealed partial class PostureAdmissionBeyondTransitions<TPose>:IStateGraphNode
{
  private readonly IReadOnlyDictionary<TPose, bool> _admits;

  /// <summary>
  /// The set of poses in this table decides which calls to AdmitsWeapons succeed; an entry of false
  /// is a valid answer, while a missing entry is not.
  /// </summary>
  public PostureAdmissionBeyondTransitions(IReadOnlyDictionary<TPose, bool> admits) => this._admits = Ensure.NotNull(admits);

  public bool AdmitsWeapons(TPose pose)
  {
    // A missing pose throws ArgumentOutOfRangeException that carries the pose, instead of reading
    // absence as false. For example, a table with pose A mapped to true and pose B to false
    // returns false for B but throws for any third pose C.
    if (!this._admits.TryGetValue(pose, out var admits))
      throw new ArgumentOutOfRangeException(nameof(pose), pose, "The posture-transition admission reads no flag beyond its table for this pose.");

    return admits;
  }

  void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

  internal static void __StateRegister(IStateGraphRegistry __registry)
  {
    if (!__registry.Begin(typeof(PostureAdmissionBeyondTransitions<TPose>)))
      return;

    __registry.Node(new StateGraphName("SuperMetroid.Core.Compatibility.PostureAdmissionBeyondTransitions`1", typeof(TPose)), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_PostureAdmissionBeyondTransitions_1(__writer), __reader => new PostureAdmissionBeyondTransitions<TPose>(__reader, default(StateGraphRestore)), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Compatibility_PostureAdmissionBeyondTransitions_1(__visitor), null);
    __registry.Map<TPose, bool>();
  }

  private void __StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_PostureAdmissionBeyondTransitions_1(IStateGraphWriter __writer)
  {
    __StateWriteOwn_SuperMetroid_Core_Compatibility_PostureAdmissionBeyondTransitions_1(__writer);
  }

  private void __StateWriteOwn_SuperMetroid_Core_Compatibility_PostureAdmissionBeyondTransitions_1(IStateGraphWriter __writer)
  {
    __writer.Fields(1);
    __writer.Field(__StateField_SuperMetroid_Core_Compatibility_PostureAdmissionBeyondTransitions_1_0);
    __writer.Write(this._admits);
  }

  private void __StateVisitOwn_SuperMetroid_Core_Compatibility_PostureAdmissionBeyondTransitions_1(IStateGraphVisitor __visitor)
  {
    __visitor.Child(__StateField_SuperMetroid_Core_Compatibility_PostureAdmissionBeyondTransitions_1_0, this._admits);
  }

  private void __StateVisit_SuperMetroid_Core_Compatibility_PostureAdmissionBeyondTransitions_1(IStateGraphVisitor __visitor)
  {
    __StateVisitOwn_SuperMetroid_Core_Compatibility_PostureAdmissionBeyondTransitions_1(__visitor);
  }

  [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
  private PostureAdmissionBeyondTransitions(IStateGraphReader __reader, StateGraphRestore __restore)
  {
    __reader.Created(this);
    __reader.Fields(1);
    __reader.Field(__StateField_SuperMetroid_Core_Compatibility_PostureAdmissionBeyondTransitions_1_0);
    this._admits = __reader.Read<IReadOnlyDictionary<TPose, bool>>();

    return;
  }

  private static readonly StateGraphField __StateField_SuperMetroid_Core_Compatibility_PostureAdmissionBeyondTransitions_1_0 = new StateGraphField("SuperMetroid.Core.Compatibility.PostureAdmissionBeyondTransitions`1", "_admits");
}
