/*
 * Defines a set of projectile cues, Scatter and Signal, and React routes each one to the matching
 * delegate of an EnemyProjectileCommonCueReactions. The base record adds no state of its own, so
 * its write, restore and visit helpers handle zero fields. Registering the base also registers
 * both cases.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Enemies.Projectiles;

internal abstract partial record EnemyProjectileCommonCue : IStateGraphNode
{
	internal sealed partial record Scatter(EnemyProjectileScatter Spread) : EnemyProjectileCommonCue
	{
		internal override void React<TContext>(EnemyProjectileCommonCueReactions<TContext> reactions, TContext context)
		{
			Ensure.NotNull(reactions, nameof(reactions)).Scatter(this, context);
		}
	}

	internal sealed partial record Signal(EnemyProjectileCommonCueKind Kind) : EnemyProjectileCommonCue
	{
		internal override void React<TContext>(EnemyProjectileCommonCueReactions<TContext> reactions, TContext context)
		{
			Ensure.NotNull(reactions, nameof(reactions)).Signal(this, context);
		}
	}

	/// <summary>
	/// Each case overrides this to call its own delegate with the same context, so callers can
	/// branch on the cue without type tests.
	/// </summary>
	internal abstract void React<TContext>(EnemyProjectileCommonCueReactions<TContext> reactions, TContext context);

	/// <summary>
	/// Because this constructor is private, only types nested in the record, such as Scatter and
	/// Signal, can derive from it.
	/// </summary>
	private EnemyProjectileCommonCue()
	{
	}

	protected void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCue(IStateGraphWriter __writer) {
		__StateWriteOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCue(__writer);
	}
	protected void __StateWriteOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCue(IStateGraphWriter __writer) {
		__writer.Fields(0);
	}
	protected void __StateWriteOwnAll_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCue(IStateGraphWriter __writer) {
		__writer.Fields(0);
	}
	protected void __StateVisitOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCue(IStateGraphVisitor __visitor)
		{
	}
	protected void __StateVisit_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCue(IStateGraphVisitor __visitor) {
		__StateVisitOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCue(__visitor);
	}
	protected void __StateRestoreOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileCommonCue(IStateGraphReader __reader) {
		__reader.Fields(0);
	}
	[SetsRequiredMembers]
	protected EnemyProjectileCommonCue(IStateGraphReader __reader, StateGraphRestore __restore) {
		// The new instance is reported to the reader before its fields are read, and here there
		// are zero fields to read.
		__reader.Created(this);
		__reader.Fields(0);
	}
	void IStateGraphNode.Describe(IStateGraphRegistry __registry) {
		__StateRegister(__registry);
	}
	/// <summary>
	/// Registers the base name first and then each case, whose own Begin checks stop repeat
	/// registrations.
	/// </summary>
	internal static void __StateRegister(IStateGraphRegistry __registry) {
		if (!__registry.Begin(typeof(EnemyProjectileCommonCue))) {
			return;
		}
		__registry.Name(typeof(EnemyProjectileCommonCue), new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileCommonCue", Array.Empty<Type>()));
			EnemyProjectileCommonCue.Scatter.__StateRegister(__registry);
			EnemyProjectileCommonCue.Signal.__StateRegister(__registry);
		}
}
