/*
 * An abstract base with no state of its own. Its state-graph hooks for writing, visiting and
 * restoring each handle zero fields. Its registration records only the type's name and no way to
 * create an instance.
 */
namespace SuperMetroid.Core.Enemies;

public abstract partial class EnemyPlaceHistory : global::SuperMetroid.Core.IStateGraphNode {
  /// <summary>
  /// Private protected, so only types in this assembly can derive from it.
  /// </summary>
  private protected EnemyPlaceHistory() { }

protected void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_EnemyPlaceHistory(global::SuperMetroid.Core.IStateGraphWriter __writer) {
__StateWriteOwn_SuperMetroid_Core_Enemies_EnemyPlaceHistory(__writer);
}

protected void __StateWriteOwn_SuperMetroid_Core_Enemies_EnemyPlaceHistory(global::SuperMetroid.Core.IStateGraphWriter __writer) {
__writer.Fields(0);
}

protected void __StateWriteOwnAll_SuperMetroid_Core_Enemies_EnemyPlaceHistory(global::SuperMetroid.Core.IStateGraphWriter __writer) {
__writer.Fields(0);
}

protected void __StateVisitOwn_SuperMetroid_Core_Enemies_EnemyPlaceHistory(global::SuperMetroid.Core.IStateGraphVisitor __visitor) {
}

protected void __StateVisit_SuperMetroid_Core_Enemies_EnemyPlaceHistory(global::SuperMetroid.Core.IStateGraphVisitor __visitor) {
__StateVisitOwn_SuperMetroid_Core_Enemies_EnemyPlaceHistory(__visitor);
}

protected void __StateRestoreOwn_SuperMetroid_Core_Enemies_EnemyPlaceHistory(global::SuperMetroid.Core.IStateGraphReader __reader) {
__reader.Fields(0);
}

[global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
protected EnemyPlaceHistory(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore) {
// The instance is reported to the reader before its (zero) fields are read, the same order the
// derived restore constructors follow.
__reader.Created(this);
__reader.Fields(0);
}

void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
__StateRegister(__registry);
}

internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
// Begin returning false means the type is already registered, so a second call stops here.
if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.EnemyPlaceHistory))) {
return;
}
__registry.Name(typeof(global::SuperMetroid.Core.Enemies.EnemyPlaceHistory), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.EnemyPlaceHistory", global::System.Array.Empty<global::System.Type>()));
}
}
