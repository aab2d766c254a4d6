/*
 * Describes how a Scatter cue, the case of EnemyProjectileCommonCue that carries one
 * EnemyProjectileScatter value, is written to, rebuilt from and walked in a state graph.
 * Registration ties the pieces together. The writer lambda emits the constructor argument, then
 * the record's own field, then the empty base section. The reader lambda rebuilds the cue through
 * the reader constructor, and the visitor lambda walks the base and then the case. Spread is
 * written as a plain value and is not handed to the visitor as a child node.
 */
using System;

namespace SuperMetroid.Core.Enemies.Projectiles;

internal abstract partial record EnemyProjectileCommonCue
{
	internal sealed partial record Scatter : IStateGraphNode
	{
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCue_Scatter_0 = new StateGraphField("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileCommonCue+Scatter", "Spread");
	/// <summary>
	/// The parenthesised name marks Spread in its role as the constructor argument, keeping it
	/// apart from the property entry written under the plain name.
	/// </summary>
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCue_Scatter_0 = new StateGraphField("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileCommonCue+Scatter", "(Spread)");
	/// <summary>
	/// Writes three sections in a fixed order: one argument field, one own field and zero base
	/// fields, so Spread appears twice. A reader has to consume the sections in this same order.
	/// </summary>
	private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCue_Scatter(IStateGraphWriter __writer) {
		__writer.Fields(1);
		__writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCue_Scatter_0);
		__writer.WriteValue(Spread);
		__StateWriteOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCue_Scatter(__writer);
		__StateWriteOwnAll_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCue(__writer);
	}
	private void __StateWriteOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCue_Scatter(IStateGraphWriter __writer) {
		__writer.Fields(1);
		__writer.Field(__StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCue_Scatter_0);
		__writer.WriteValue(Spread);
	}
	private void __StateVisitOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCue_Scatter(IStateGraphVisitor __visitor)
			{
	}
	private void __StateVisit_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCue_Scatter(IStateGraphVisitor __visitor) {
		__StateVisit_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCue(__visitor);
		__StateVisitOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCue_Scatter(__visitor);
	}
	void IStateGraphNode.Describe(IStateGraphRegistry __registry) {
		__StateRegister(__registry);
	}
	internal static new void __StateRegister(IStateGraphRegistry __registry) {
		if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileCommonCue.Scatter))) {
			return;
		}
		__registry.Node<EnemyProjectileCommonCue.Scatter>(new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileCommonCue+Scatter", Array.Empty<Type>()), (IStateGraphWriter __writer, EnemyProjectileCommonCue.Scatter __value) => {
			__value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCue_Scatter(__writer);
		}, (IStateGraphReader __reader) => new EnemyProjectileCommonCue.Scatter(__reader, default), (EnemyProjectileCommonCue.Scatter __value, IStateGraphVisitor __visitor) => {
			__value.__StateVisit_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCue_Scatter(__visitor);
		}, null);
		}
	}
}
