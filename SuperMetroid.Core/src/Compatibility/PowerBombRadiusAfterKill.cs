using SuperMetroid.Core;

namespace SuperMetroid.Core.Compatibility;

/// <summary>The horizontal radius a bomb sweep uses after a kill: a recorded kill overrides the sweep's own radius once.</summary>
public sealed partial class PowerBombRadiusAfterKill:IStateGraphNode
{
  /// <summary>The radius left after a kill whose enemy respawns.</summary>
  private const int AfterRespawningKill = 0x4000;

  /// <summary>
  /// Null means no kill is pending; 0 is a real override left by a kill of an enemy that does not
  /// respawn.
  /// </summary>
  private int? _radiusLeftByKill;

  /// <summary>
  /// A new instance has no kill pending, so the first sweep uses its own radius.
  /// </summary>
  public PowerBombRadiusAfterKill()
  {
  }

  /// <param name="killedEnemyRespawns">whether the killed enemy respawns</param>
  public void RecordKill(bool killedEnemyRespawns) => this._radiusLeftByKill = killedEnemyRespawns
    ? AfterRespawningKill
    : 0;

  /// <summary>
  /// Dropping a pending kill makes the next call use the sweep's own radius.
  /// </summary>
  public void Forget() => this._radiusLeftByKill = null;

  /// <param name="sweepRadius">the effect's default widening, applied when nothing in this pass killed a record first</param>
  /// <returns>The horizontal fan count for the victim being scanned now.</returns>
  public int HorizontalRadius(int sweepRadius)
  {
    // A recorded kill wins even when it is 0, and a second kill before this read replaces the
    // first.
    var radius = this._radiusLeftByKill ?? sweepRadius;

    // Cleared after one read, so only one victim gets the override: after RecordKill(true),
    // HorizontalRadius(5) gives 0x4000 and the next call gives 5.
    this._radiusLeftByKill = null;
    return radius;
  }

  void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

  internal static void __StateRegister(IStateGraphRegistry __registry)
  {
    if (!__registry.Begin(typeof(PowerBombRadiusAfterKill)))
      return;

    __registry.Node(new StateGraphName("SuperMetroid.Core.Compatibility.PowerBombRadiusAfterKill"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_PowerBombRadiusAfterKill(__writer), __reader => new PowerBombRadiusAfterKill(__reader, default(StateGraphRestore)), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Compatibility_PowerBombRadiusAfterKill(__visitor), null);
  }

  private void __StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_PowerBombRadiusAfterKill(IStateGraphWriter __writer)
  {
    __StateWriteOwn_SuperMetroid_Core_Compatibility_PowerBombRadiusAfterKill(__writer);
  }

  private void __StateWriteOwn_SuperMetroid_Core_Compatibility_PowerBombRadiusAfterKill(IStateGraphWriter __writer)
  {
    __writer.Fields(1);
    __writer.Field(__StateField_SuperMetroid_Core_Compatibility_PowerBombRadiusAfterKill_0);
    // Written as nullable so that both a pending kill and its absence survive a save.
    __writer.Write(this._radiusLeftByKill);
  }

  private void __StateVisitOwn_SuperMetroid_Core_Compatibility_PowerBombRadiusAfterKill(IStateGraphVisitor __visitor)
  {
  }

  private void __StateVisit_SuperMetroid_Core_Compatibility_PowerBombRadiusAfterKill(IStateGraphVisitor __visitor)
  {
    __StateVisitOwn_SuperMetroid_Core_Compatibility_PowerBombRadiusAfterKill(__visitor);
  }

  [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
  private PowerBombRadiusAfterKill(IStateGraphReader __reader, StateGraphRestore __restore)
  {
    __reader.Created(this);
    __reader.Fields(1);
    __reader.Field(__StateField_SuperMetroid_Core_Compatibility_PowerBombRadiusAfterKill_0);
    this._radiusLeftByKill = __reader.Read<int?>();

    return;
  }

  private static readonly StateGraphField __StateField_SuperMetroid_Core_Compatibility_PowerBombRadiusAfterKill_0 = new StateGraphField("SuperMetroid.Core.Compatibility.PowerBombRadiusAfterKill", "_radiusLeftByKill");
}
