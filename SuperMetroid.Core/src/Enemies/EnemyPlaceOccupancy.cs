/*
 * Abstract base that exposes where the last spawn was placed, plus the state-graph hooks for its
 * own layer. It stores no fields, so every write and restore hook declares zero fields and the
 * visit hooks report no children. The hooks and the reader constructor are protected, so a
 * subclass can call them for this layer before it handles its own fields. Registration records
 * only a name.
 */
using IStateGraphNode = global::SuperMetroid.Core.IStateGraphNode;
using IStateGraphReader = global::SuperMetroid.Core.IStateGraphReader;
using IStateGraphVisitor = global::SuperMetroid.Core.IStateGraphVisitor;
using IStateGraphWriter = global::SuperMetroid.Core.IStateGraphWriter;
using StateGraphName = global::SuperMetroid.Core.StateGraphName;
using StateGraphRestore = global::SuperMetroid.Core.StateGraphRestore;
using Type = global::System.Type;

namespace SuperMetroid.Core.Enemies;

/// <summary>
/// Abstract base that exposes the last spawn's placement. The private protected constructor keeps
/// subclasses inside this assembly.
/// </summary>
public abstract partial class EnemyPlaceOccupancy : IStateGraphNode {
  public abstract RoomEnemyPlacement LastSpawn { get; }

  private protected EnemyPlaceOccupancy() { }

protected void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_EnemyPlaceOccupancy(IStateGraphWriter __writer) {
__StateWriteOwn_SuperMetroid_Core_Enemies_EnemyPlaceOccupancy(__writer);
}

protected void __StateWriteOwn_SuperMetroid_Core_Enemies_EnemyPlaceOccupancy(IStateGraphWriter __writer) {
__writer.Fields(0);
}

/// <summary>
/// Like the Own variant, this writes a count of zero, because this class stores no fields.
/// </summary>
protected void __StateWriteOwnAll_SuperMetroid_Core_Enemies_EnemyPlaceOccupancy(IStateGraphWriter __writer) {
__writer.Fields(0);
}

/// <summary>
/// This is empty because the class has no child values to visit.
/// </summary>
protected void __StateVisitOwn_SuperMetroid_Core_Enemies_EnemyPlaceOccupancy(IStateGraphVisitor __visitor) {
}

protected void __StateVisit_SuperMetroid_Core_Enemies_EnemyPlaceOccupancy(IStateGraphVisitor __visitor) {
__StateVisitOwn_SuperMetroid_Core_Enemies_EnemyPlaceOccupancy(__visitor);
}

protected void __StateRestoreOwn_SuperMetroid_Core_Enemies_EnemyPlaceOccupancy(IStateGraphReader __reader) {
__reader.Fields(0);
}

[System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
protected EnemyPlaceOccupancy(IStateGraphReader __reader, StateGraphRestore __restore) {
// The new instance goes to the reader before its empty field list is read, the same order every
// reader constructor here follows.
__reader.Created(this);
__reader.Fields(0);
}

void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
__StateRegister(__registry);
}

internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
// When Begin returns false, registration stops before the name is recorded.
if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.EnemyPlaceOccupancy))) {
return;
}
// Only a name is registered, because the type is abstract.
__registry.Name(typeof(global::SuperMetroid.Core.Enemies.EnemyPlaceOccupancy), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.EnemyPlaceOccupancy", global::System.Array.Empty<global::System.Type>()));
}
}
