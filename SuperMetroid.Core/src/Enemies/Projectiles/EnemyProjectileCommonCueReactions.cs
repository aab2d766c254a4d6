/*
 * Bundles one handler per cue case, each taking the cue and a caller-chosen context, and lets the
 * bundle itself be saved in a state graph. Cue.React picks which delegate runs, so a new case
 * needs both a new delegate here and a matching override. Unlike the cue cases, both delegates are
 * written with Write and reported to the visitor as children, so they are handled as graph nodes
 * rather than plain values. Registration is keyed by the closed generic type, so each TContext is
 * registered on its own.
 */
using System;

namespace SuperMetroid.Core.Enemies.Projectiles;

internal sealed partial record EnemyProjectileCommonCueReactions<TContext>(
    Action<EnemyProjectileCommonCue.Scatter, TContext> Scatter,
    Action<EnemyProjectileCommonCue.Signal, TContext> Signal) : IStateGraphNode
{
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCueReactions_1_0 = new StateGraphField("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileCommonCueReactions`1", "Scatter");
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCueReactions_1_1 = new StateGraphField("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileCommonCueReactions`1", "Signal");
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCueReactions_1_0 = new StateGraphField("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileCommonCueReactions`1", "(Scatter)");
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCueReactions_1_1 = new StateGraphField("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileCommonCueReactions`1", "(Signal)");
	/// <summary>
	/// Writes two argument fields and then the same two delegates again as own fields. There is no
	/// base section because this record declares no base state type.
	/// </summary>
	private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCueReactions_1(IStateGraphWriter __writer) {
		__writer.Fields(2);
		__writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCueReactions_1_0);
		__writer.Write(Scatter);
		__writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCueReactions_1_1);
		__writer.Write(Signal);
		__StateWriteOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCueReactions_1(__writer);
	}
	private void __StateWriteOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCueReactions_1(IStateGraphWriter __writer) {
		__writer.Fields(2);
		__writer.Field(__StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCueReactions_1_0);
		__writer.Write(Scatter);
		__writer.Field(__StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCueReactions_1_1);
		__writer.Write(Signal);
	}
	/// <summary>
	/// Each delegate is handed to the visitor under its property field, so a walk of the graph
	/// reaches both handlers.
	/// </summary>
	private void __StateVisitOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCueReactions_1(IStateGraphVisitor __visitor) {
		__visitor.Child(__StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCueReactions_1_0, Scatter);
		__visitor.Child(__StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCueReactions_1_1, Signal);
	}
	private void __StateVisit_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCueReactions_1(IStateGraphVisitor __visitor) {
		__StateVisitOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCueReactions_1(__visitor);
	}
	void IStateGraphNode.Describe(IStateGraphRegistry __registry) {
		__StateRegister(__registry);
	}
	internal static void __StateRegister(IStateGraphRegistry __registry) {
		// Begin is passed the closed type, so the guard applies to each TContext separately rather
		// than being shared across all of them.
		if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileCommonCueReactions<TContext>))) {
			return;
		}
		// The name carries typeof(TContext) as its one type argument. Reactions over two different
		// context types therefore get two distinct names that share the Reactions`1 base name.
		__registry.Node<EnemyProjectileCommonCueReactions<TContext>>(new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileCommonCueReactions`1", new Type[] { typeof(TContext) }), (IStateGraphWriter __writer, EnemyProjectileCommonCueReactions<TContext> __value) => {
			__value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCueReactions_1(__writer);
		}, (IStateGraphReader __reader) => new EnemyProjectileCommonCueReactions<TContext>(__reader, default), (EnemyProjectileCommonCueReactions<TContext> __value, IStateGraphVisitor __visitor) => {
			__value.__StateVisit_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCueReactions_1(__visitor);
		}, null);
		}
}
