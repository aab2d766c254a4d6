/*
 * Defines the cues a yapping maw animation can raise: HoldSamus, which carries an aim, and Signal,
 * which carries a kind. Each cue answers React by calling the matching method on a
 * YappingMawCueReactions object, passing itself and a caller-chosen context, so the handler is
 * picked by the cue's type without casts. For the state graph, writing emits the case's value and
 * then the base record's empty field group, and visiting runs the base visit before the case's
 * own. Registering the base record also registers both nested cases.
 */
namespace SuperMetroid.Core.Enemies.YappingMaws;

internal abstract partial record YappingMawCue : IStateGraphNode
{
	/// <summary>
	/// Private, so only nested types such as HoldSamus and Signal can call it; they chain to it
	/// from their positional declarations.
	/// </summary>
	private YappingMawCue()
	{
	}

	/// <summary>
	/// Dispatch point: each case overrides this to call its own handler on reactions with the given
	/// context.
	/// </summary>
	internal abstract void React<TContext>(YappingMawCueReactions<TContext> reactions, TContext context);

	/// <summary>
	/// Restore-order write for the base alone, which is just its own empty field group.
	/// </summary>
	protected void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCue(global::SuperMetroid.Core.IStateGraphWriter __writer)
	{
		__StateWriteOwn_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCue(__writer);
	}

	protected void __StateWriteOwn_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCue(global::SuperMetroid.Core.IStateGraphWriter __writer)
	{
		__writer.Fields(0);
	}

	/// <summary>
	/// Writes the base record's empty field group at the end of each case's restore-order write.
	/// </summary>
	protected void __StateWriteOwnAll_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCue(global::SuperMetroid.Core.IStateGraphWriter __writer)
	{
		__writer.Fields(0);
	}

	protected void __StateVisitOwn_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCue(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
	{
	}

	protected void __StateVisit_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCue(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
	{
		__StateVisitOwn_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCue(__visitor);
	}

	/// <summary>
	/// Reads the same empty group that the own write emits.
	/// </summary>
	protected void __StateRestoreOwn_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCue(global::SuperMetroid.Core.IStateGraphReader __reader)
	{
		__reader.Fields(0);
	}

	[global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
	protected YappingMawCue(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore)
	{
		__reader.Created(this);
		__reader.Fields(0);
	}

	void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
	{
		__StateRegister(__registry);
	}

	/// <summary>
	/// When Begin returns false, the record is not named and its two nested cases are not
	/// registered.
	/// </summary>
	internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
	{
		if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawCue))) { return; }
		__registry.Name(typeof(global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawCue), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.YappingMaws.YappingMawCue"));
		global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawCue.HoldSamus.__StateRegister(__registry);
		global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawCue.Signal.__StateRegister(__registry);
	}

	internal sealed partial record HoldSamus(YappingMawAim Aim) : YappingMawCue, IStateGraphNode
	{
		/// <summary>
		/// Passes this cue and the context to reactions.HoldSamus, after reactions goes through
		/// Ensure.NotNull.
		/// </summary>
		internal override void React<TContext>(YappingMawCueReactions<TContext> reactions, TContext context)
		{
			Ensure.NotNull(reactions, nameof(reactions)).HoldSamus(this, context);
		}

		/// <summary>
		/// The two labels differ: "Aim" names the property in the own-field group, and "(Aim)"
		/// names the constructor argument in the restore-order group.
		/// </summary>
		private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCue_HoldSamus_0 = new("SuperMetroid.Core.Enemies.YappingMaws.YappingMawCue+HoldSamus", "Aim");
		private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCue_HoldSamus_0 = new("SuperMetroid.Core.Enemies.YappingMaws.YappingMawCue+HoldSamus", "(Aim)");
		/// <summary>
		/// Writes Aim twice: first a group of one holding it under the argument label, then a group
		/// of one holding it under the property label, and finally the base's empty group. The
		/// stream is Fields(1), "(Aim)", the aim, Fields(1), "Aim", the aim, Fields(0).
		/// </summary>
		private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCue_HoldSamus(global::SuperMetroid.Core.IStateGraphWriter __writer)
		{
			__writer.Fields(1);
			__writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCue_HoldSamus_0);
			__writer.WriteEnum<global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawAim>(this.Aim);
			__StateWriteOwn_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCue_HoldSamus(__writer);
			__StateWriteOwnAll_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCue(__writer);
		}

		private void __StateWriteOwn_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCue_HoldSamus(global::SuperMetroid.Core.IStateGraphWriter __writer)
		{
			__writer.Fields(1);
			__writer.Field(__StateField_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCue_HoldSamus_0);
			__writer.WriteEnum<global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawAim>(this.Aim);
		}

		/// <summary>
		/// Visits nothing. The only member, Aim, is written but not visited.
		/// </summary>
		private void __StateVisitOwn_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCue_HoldSamus(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
		{
		}

		private void __StateVisit_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCue_HoldSamus(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
		{
			__StateVisit_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCue(__visitor);
			__StateVisitOwn_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCue_HoldSamus(__visitor);
		}

		void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
		{
			__StateRegister(__registry);
		}

		/// <summary>
		/// Hides the base record's static register. The Node call supplies the write, read and
		/// visit callbacks, and the reader callback calls a constructor that takes the reader and a
		/// default restore value.
		/// </summary>
		internal new static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
		{
			if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawCue.HoldSamus))) { return; }
			__registry.Node<global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawCue.HoldSamus>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.YappingMaws.YappingMawCue+HoldSamus"), (__writer, __value) =>
			{
				__value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCue_HoldSamus(__writer);
			}, __reader =>
			{
				return new global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawCue.HoldSamus(__reader, default);
			}, (__value, __visitor) =>
			{
				__value.__StateVisit_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCue_HoldSamus(__visitor);
			}, null);
			// Registers YappingMawAim under its full type name, so the enum written for Aim is
			// named in the graph.
			__registry.Enum<global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawAim>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.YappingMaws.YappingMawAim"), false);
		}
	}

	internal sealed partial record Signal(YappingMawCueKind Kind) : YappingMawCue, IStateGraphNode
	{
		/// <summary>
		/// Passes this cue and the context to reactions.Signal, in the same shape as HoldSamus.
		/// </summary>
		internal override void React<TContext>(YappingMawCueReactions<TContext> reactions, TContext context)
		{
			Ensure.NotNull(reactions, nameof(reactions)).Signal(this, context);
		}

		private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCue_Signal_0 = new("SuperMetroid.Core.Enemies.YappingMaws.YappingMawCue+Signal", "Kind");
		private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCue_Signal_0 = new("SuperMetroid.Core.Enemies.YappingMaws.YappingMawCue+Signal", "(Kind)");
		/// <summary>
		/// Same layout as HoldSamus: Kind goes out under "(Kind)" in one group, again under "Kind"
		/// in a second group, and then the base's empty group follows.
		/// </summary>
		private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCue_Signal(global::SuperMetroid.Core.IStateGraphWriter __writer)
		{
			__writer.Fields(1);
			__writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCue_Signal_0);
			__writer.WriteEnum<global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawCueKind>(this.Kind);
			__StateWriteOwn_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCue_Signal(__writer);
			__StateWriteOwnAll_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCue(__writer);
		}

		private void __StateWriteOwn_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCue_Signal(global::SuperMetroid.Core.IStateGraphWriter __writer)
		{
			__writer.Fields(1);
			__writer.Field(__StateField_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCue_Signal_0);
			__writer.WriteEnum<global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawCueKind>(this.Kind);
		}

		private void __StateVisitOwn_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCue_Signal(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
		{
		}

		/// <summary>
		/// Runs the base visit first, then the case's own visit, which visits nothing.
		/// </summary>
		private void __StateVisit_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCue_Signal(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
		{
			__StateVisit_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCue(__visitor);
			__StateVisitOwn_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCue_Signal(__visitor);
		}

		void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
		{
			__StateRegister(__registry);
		}

		internal new static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
		{
			if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawCue.Signal))) { return; }
			// Registered the same way as HoldSamus, with Signal's own write, read and visit
			// callbacks.
			__registry.Node<global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawCue.Signal>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.YappingMaws.YappingMawCue+Signal"), (__writer, __value) =>
			{
				__value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCue_Signal(__writer);
			}, __reader =>
			{
				return new global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawCue.Signal(__reader, default);
			}, (__value, __visitor) =>
			{
				__value.__StateVisit_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCue_Signal(__visitor);
			}, null);
			// Registers YappingMawCueKind under its full type name for the Kind value.
			__registry.Enum<global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawCueKind>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.YappingMaws.YappingMawCueKind"), false);
		}
	}
}
