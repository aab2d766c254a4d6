/*
 * Gives the Signal cue, which holds only an EnemyProjectileCommonCueKind, the same state-graph
 * shape as its sibling case. When written, it has a constructor-argument section, an own-field
 * section and an empty base section. When restored, it goes through the reader constructor, and a
 * visit reaches the base and then its own empty body. Kind goes out through WriteEnum, so
 * registering this case also registers the enum type under its full name.
 */
using System;

namespace SuperMetroid.Core.Enemies.Projectiles;

internal abstract partial record EnemyProjectileCommonCue
{
	internal sealed partial record Signal : IStateGraphNode
	{
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCue_Signal_0 = new StateGraphField("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileCommonCue+Signal", "Kind");
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCue_Signal_0 = new StateGraphField("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileCommonCue+Signal", "(Kind)");
	private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCue_Signal(IStateGraphWriter __writer) {
		__writer.Fields(1);
		__writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCue_Signal_0);
		// Kind is written with WriteEnum, which matches the Enum registration made in
		// __StateRegister below.
		__writer.WriteEnum(Kind);
		__StateWriteOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCue_Signal(__writer);
		__StateWriteOwnAll_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCue(__writer);
	}
	private void __StateWriteOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCue_Signal(IStateGraphWriter __writer) {
		__writer.Fields(1);
		__writer.Field(__StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCue_Signal_0);
		__writer.WriteEnum(Kind);
	}
	/// <summary>
	/// Kind is written as an enum value, so this case has no child nodes to report.
	/// </summary>
	private void __StateVisitOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCue_Signal(IStateGraphVisitor __visitor)
			{
	}
	private void __StateVisit_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCue_Signal(IStateGraphVisitor __visitor) {
		__StateVisit_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCue(__visitor);
		__StateVisitOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCue_Signal(__visitor);
	}
	void IStateGraphNode.Describe(IStateGraphRegistry __registry) {
		__StateRegister(__registry);
	}
	internal static new void __StateRegister(IStateGraphRegistry __registry) {
		// When Begin returns false, neither Node nor Enum is called, so a repeated Describe adds
		// nothing further for Signal.
		if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileCommonCue.Signal))) {
			return;
		}
		__registry.Node<EnemyProjectileCommonCue.Signal>(new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileCommonCue+Signal", Array.Empty<Type>()), (IStateGraphWriter __writer, EnemyProjectileCommonCue.Signal __value) => {
			__value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCue_Signal(__writer);
		}, (IStateGraphReader __reader) => new EnemyProjectileCommonCue.Signal(__reader, default), (EnemyProjectileCommonCue.Signal __value, IStateGraphVisitor __visitor) => {
			__value.__StateVisit_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCue_Signal(__visitor);
		}, null);
		// The enum is registered inside the same Begin guard as the node, so both are recorded
		// together or not at all.
		__registry.Enum<EnemyProjectileCommonCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileCommonCueKind", Array.Empty<Type>()), false);
	}
	}
}
