/*
 * Decides, through Place, the X and Y an enemy gets at a room-set build, mapping the current
 * fixed-point position to the one to use. Callers get a variant from At, which wraps a 16-bit
 * position, or from the shared BySetup instance, which registration also lists by name in the
 * type's catalog. It holds no fields, so its state-graph steps handle zero fields for subclasses
 * to chain after.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies;

/// <summary>
/// The X and Y an enemy is placed at when its room set is built: either a given position, or wherever the room set
/// was last built.
/// </summary>
public abstract partial record EnemyPlacing : IStateGraphNode {
	/// <summary>
	/// Each call makes a new EnemyPlacedAt record holding the given position.
	/// </summary>
	public static EnemyPlacing At( Position16<RoomPixels> position ) => new EnemyPlacedAt( position );

	/// <summary>
	/// The game's placed-by-setup default.
	/// </summary>
	public static EnemyPlacing BySetup { get; } = new EnemyPlacedBySetup();

	/// <summary>
	/// Subclasses receive the enemy's current position and return where it should be.
	/// </summary>
	internal abstract FixedPosition<RoomPixels> Place( FixedPosition<RoomPixels> current );

  /// <summary>
  /// Private protected, so variants can only be declared in this assembly.
  /// </summary>
  private protected EnemyPlacing() { }

protected void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_EnemyPlacing(global::SuperMetroid.Core.IStateGraphWriter __writer) {
__StateWriteOwn_SuperMetroid_Core_Enemies_EnemyPlacing(__writer);
}

protected void __StateWriteOwn_SuperMetroid_Core_Enemies_EnemyPlacing(global::SuperMetroid.Core.IStateGraphWriter __writer) {
__writer.Fields(0);
}

protected void __StateWriteOwnAll_SuperMetroid_Core_Enemies_EnemyPlacing(global::SuperMetroid.Core.IStateGraphWriter __writer) {
__writer.Fields(0);
}

protected void __StateVisitOwn_SuperMetroid_Core_Enemies_EnemyPlacing(global::SuperMetroid.Core.IStateGraphVisitor __visitor) {
}

protected void __StateVisit_SuperMetroid_Core_Enemies_EnemyPlacing(global::SuperMetroid.Core.IStateGraphVisitor __visitor) {
__StateVisitOwn_SuperMetroid_Core_Enemies_EnemyPlacing(__visitor);
}

protected void __StateRestoreOwn_SuperMetroid_Core_Enemies_EnemyPlacing(global::SuperMetroid.Core.IStateGraphReader __reader) {
__reader.Fields(0);
}

[System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
protected EnemyPlacing(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore) {
__reader.Created(this);
__reader.Fields(0);
}

void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
__StateRegister(__registry);
}

internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.EnemyPlacing))) {
return;
}
__registry.Name(typeof(global::SuperMetroid.Core.Enemies.EnemyPlacing), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.EnemyPlacing", global::System.Array.Empty<global::System.Type>()));
// Besides the name, lists BySetup under "BySetup" with a getter returning the shared instance.
__registry.Catalog(typeof(global::SuperMetroid.Core.Enemies.EnemyPlacing), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.EnemyPlacing", global::System.Array.Empty<global::System.Type>()), [
new("BySetup", () => global::SuperMetroid.Core.Enemies.EnemyPlacing.BySetup)]);
}

/// <summary>
/// Its initializer calls Mark for this type when the type's static fields are initialized.
/// </summary>
private static readonly bool __StateCatalogInitialized = global::SuperMetroid.Core.StateGraphCatalogInitializations.Mark(typeof(global::SuperMetroid.Core.Enemies.EnemyPlacing));
}
