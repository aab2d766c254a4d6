/*
 * The placing that leaves an enemy where its room set was last built: Place hands back the
 * position it is given. Like its base, it carries no fields. Writing, visiting and restoring chain
 * to the EnemyPlacing steps first, then handle zero fields of their own. Registration gives the
 * state graph a writer, a restoring factory and a visitor.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies;

/// <summary>
/// The enemy's X and Y are whatever the room set was last built to. Mostly the default load of a room, but a screen can build the room again and so place them somewhere else.
/// </summary>
public sealed partial record EnemyPlacedBySetup : EnemyPlacing, IStateGraphNode {
    /// <summary>
    /// Returns current untouched, so an enemy at X 0x40, Y 0x80 before the build is still there
    /// after it.
    /// </summary>
    internal override FixedPosition<RoomPixels> Place(FixedPosition<RoomPixels> current) => current;

    public EnemyPlacedBySetup() { }

/// <summary>
/// Base fields are written first, matching the restore constructor, where the base constructor
/// reads before this one does.
/// </summary>
private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_EnemyPlacedBySetup(global::SuperMetroid.Core.IStateGraphWriter __writer) {
__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_EnemyPlacing(__writer);
__StateWriteOwn_SuperMetroid_Core_Enemies_EnemyPlacedBySetup(__writer);
}

private void __StateWriteOwn_SuperMetroid_Core_Enemies_EnemyPlacedBySetup(global::SuperMetroid.Core.IStateGraphWriter __writer) {
__writer.Fields(0);
}

private void __StateVisitOwn_SuperMetroid_Core_Enemies_EnemyPlacedBySetup(global::SuperMetroid.Core.IStateGraphVisitor __visitor) {
}

private void __StateVisit_SuperMetroid_Core_Enemies_EnemyPlacedBySetup(global::SuperMetroid.Core.IStateGraphVisitor __visitor) {
__StateVisit_SuperMetroid_Core_Enemies_EnemyPlacing(__visitor);
__StateVisitOwn_SuperMetroid_Core_Enemies_EnemyPlacedBySetup(__visitor);
}

[global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
private EnemyPlacedBySetup(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore) : base(__reader, __restore) {
__reader.Created(this);
__reader.Fields(0);
}

void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
__StateRegister(__registry);
}

/// <summary>
/// Hides the base's registration. The factory passes a default StateGraphRestore to the private
/// restore constructor.
/// </summary>
internal static new void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.EnemyPlacedBySetup))) {
return;
}
__registry.Node<global::SuperMetroid.Core.Enemies.EnemyPlacedBySetup>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.EnemyPlacedBySetup", global::System.Array.Empty<global::System.Type>()), (global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.Core.Enemies.EnemyPlacedBySetup __value) => {
__value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_EnemyPlacedBySetup(__writer);
}, (global::SuperMetroid.Core.IStateGraphReader __reader) => {
return new global::SuperMetroid.Core.Enemies.EnemyPlacedBySetup(__reader, default(global::SuperMetroid.Core.StateGraphRestore));
}, (global::SuperMetroid.Core.Enemies.EnemyPlacedBySetup __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) => {
__value.__StateVisit_SuperMetroid_Core_Enemies_EnemyPlacedBySetup(__visitor);
});
}
}
