/*
 * Defines a closed hierarchy of field-less record cases and connects each level to a state-graph
 * writer, reader, visitor and registry. The hierarchy is one abstract root with an Inactive case
 * and an abstract Running branch that holds eight sealed cases. Writing runs from the root down: a
 * sealed case's restore-order method calls its parent's, which calls the root's, and each level
 * emits a field count of zero. Restoring follows the same order through the constructor chain,
 * where each level calls Created on the reader and then reads its own zero-field block.
 * Registration starts at the root and recurses into nested cases, and Begin gates each type. Only
 * sealed cases register a node with writer, factory and visitor delegates; the two abstract levels
 * register a name alone.
 */
using System;
using System.Collections.Immutable;
using System.Text.Json.Serialization;

using SuperMetroid.Core;

namespace SuperMetroid.Core.Samus.Projectiles;

public abstract partial record PowerBombExplosionPhase : IStateGraphNode
{
	/// <summary>
	/// Record equality compares EqualityContract first, so an instance of one case never equals an
	/// instance of another case; each nested case overrides this with its own type.
	/// </summary>
	protected virtual Type EqualityContract => typeof(PowerBombExplosionPhase);

	/// <summary>
	/// Writes the root level in restore order. Every subclass calls this before writing its own
	/// block, so the stream carries root data first, matching the root-first constructor chain on
	/// restore.
	/// </summary>
	protected void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase(IStateGraphWriter __writer)
	{
		__StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase(__writer);
	}

	/// <summary>
	/// Writes this level's own block. The zero count must stay equal to what the restore
	/// constructor and __StateRestoreOwn read for this level, so any value added here needs the
	/// same change on the read side.
	/// </summary>
	protected void __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase(IStateGraphWriter __writer)
	{
		__writer.Fields(0);
	}

	/// <summary>
	/// Emits the same zero count as the own-block writer, since the root level writes no values.
	/// </summary>
	protected void __StateWriteOwnAll_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase(IStateGraphWriter __writer)
	{
		__writer.Fields(0);
	}

	/// <summary>
	/// Left empty because the root level writes no values, so it has nothing to pass to the
	/// visitor.
	/// </summary>
	protected void __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase(IStateGraphVisitor __visitor)
	{
	}

	/// <summary>
	/// Visitor entry for the root level; subclass visit methods call this first, keeping the same
	/// root-to-leaf order as writing.
	/// </summary>
	protected void __StateVisit_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase(IStateGraphVisitor __visitor)
	{
		__StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase(__visitor);
	}

	/// <summary>
	/// Reads the root's block; its zero count pairs with the zero written by the two own-block
	/// writers above.
	/// </summary>
	protected void __StateRestoreOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase(IStateGraphReader __reader)
	{
		__reader.Fields(0);
	}

	/// <summary>
	/// Used by the cases' public constructors; it sets no state.
	/// </summary>
	protected PowerBombExplosionPhase()
	{
	}

	/// <summary>
	/// SetsRequiredMembers tells the compiler this constructor satisfies required members, so
	/// restore factories can call it without an object initializer.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
	protected PowerBombExplosionPhase(IStateGraphReader __reader, StateGraphRestore __restore)
	{
		// Created comes before any read, so the reader knows the instance before its data; each
		// level of a case repeats this call on the same object as the chain runs root first.
		__reader.Created(this);
		// The root block is read first because every writer chain emits it before any subclass
		// block.
		__reader.Fields(0);
	}

	/// <summary>
	/// Explicit interface implementation that forwards to the static registration, which continues
	/// to the nested cases when Begin allows.
	/// </summary>
	void IStateGraphNode.Describe(IStateGraphRegistry __registry)
	{
		__StateRegister(__registry);
	}

	/// <summary>
	/// Names the root, then registers its two direct children, each of which recurses into its own
	/// cases.
	/// </summary>
	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		// When Begin returns false, the name and both child registrations below are skipped.
		if (!__registry.Begin(typeof(PowerBombExplosionPhase)))
		{
			return;
		}
		// The abstract root gets a name but no node, because it has no writer, factory or visitor
		// of its own; no type arguments are passed.
		__registry.Name(typeof(PowerBombExplosionPhase), new StateGraphName(
			"SuperMetroid.Core.Samus.Projectiles.PowerBombExplosionPhase", Array.Empty<Type>()));
		// Registering the children here means one Describe call on a root-typed value reaches the
		// whole hierarchy.
		Inactive.__StateRegister(__registry);
		// Running is abstract, so this call names it and then registers its eight sealed cases.
		Running.__StateRegister(__registry);
	}

	public sealed partial record Inactive : PowerBombExplosionPhase, IStateGraphNode
	{
		/// <summary>
		/// Gives Inactive its own contract, so it never compares equal to a Running case.
		/// </summary>
		protected override Type EqualityContract => typeof(Inactive);

		/// <summary>
		/// Writes the root block, then Inactive's own block, the same order the restore constructor
		/// chain reads them.
		/// </summary>
		private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Inactive(IStateGraphWriter __writer)
		{
			__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase(__writer);
			__StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Inactive(__writer);
		}

		/// <summary>
		/// Inactive writes no values, so its block is a zero count.
		/// </summary>
		private void __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Inactive(IStateGraphWriter __writer)
		{
			__writer.Fields(0);
		}

		private void __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Inactive(IStateGraphVisitor __visitor)
		{
		}

		/// <summary>
		/// Visits the root level first and then Inactive's own, matching the write order.
		/// </summary>
		private void __StateVisit_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Inactive(IStateGraphVisitor __visitor)
		{
			__StateVisit_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase(__visitor);
			__StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Inactive(__visitor);
		}

		/// <summary>
		/// Builds the case directly; it adds no state beyond the root.
		/// </summary>
		public Inactive()
		{
		}

		/// <summary>
		/// Private restore constructor, reached only through the factory delegate registered below;
		/// the base constructor runs first and reads the root block.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
		private Inactive(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
		{
			// Second Created call on this object, after the root constructor already reported it.
			__reader.Created(this);
			// Reads Inactive's zero-field block, which the writer places after the root block.
			__reader.Fields(0);
		}

		/// <summary>
		/// Forwards to Inactive's own static registration rather than the root's, so describing an
		/// Inactive value registers Inactive alone.
		/// </summary>
		void IStateGraphNode.Describe(IStateGraphRegistry __registry)
		{
			__StateRegister(__registry);
		}

		/// <summary>
		/// new hides the root's static method of the same name; this one registers a full node
		/// rather than a name.
		/// </summary>
		internal static new void __StateRegister(IStateGraphRegistry __registry)
		{
			if (!__registry.Begin(typeof(Inactive)))
			{
				return;
			}
			// The writer delegate uses the restore-order method so the root block precedes
			// Inactive's; the factory passes a default StateGraphRestore, which the constructors
			// only forward up the chain; the last argument is null.
			__registry.Node<Inactive>(
				new StateGraphName("SuperMetroid.Core.Samus.Projectiles.PowerBombExplosionPhase+Inactive", Array.Empty<Type>()),
				(__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Inactive(__writer),
				__reader => new Inactive(__reader, default(StateGraphRestore)),
				(__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Inactive(__visitor),
				null);
		}
	}

	public abstract partial record Running : PowerBombExplosionPhase, IStateGraphNode
	{
		/// <summary>
		/// Running's contract differs from Inactive's, and each sealed case below overrides it
		/// again.
		/// </summary>
		protected override Type EqualityContract => typeof(Running);

		/// <summary>
		/// Protected so the sealed cases can chain through it: root block, then Running's block,
		/// then the case's own.
		/// </summary>
		protected void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running(IStateGraphWriter __writer)
		{
			__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase(__writer);
			__StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running(__writer);
		}

		/// <summary>
		/// Running writes a zero count; changing it means changing the restore constructor and
		/// __StateRestoreOwn for this level as well.
		/// </summary>
		protected void __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running(IStateGraphWriter __writer)
		{
			__writer.Fields(0);
		}

		/// <summary>
		/// Emits zero as well, since Running writes no values.
		/// </summary>
		protected void __StateWriteOwnAll_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running(IStateGraphWriter __writer)
		{
			__writer.Fields(0);
		}

		protected void __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running(IStateGraphVisitor __visitor)
		{
		}

		/// <summary>
		/// Root first, then Running, so every case visits in the same order it writes.
		/// </summary>
		protected void __StateVisit_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running(IStateGraphVisitor __visitor)
		{
			__StateVisit_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase(__visitor);
			__StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running(__visitor);
		}

		/// <summary>
		/// Reads Running's zero-field block, pairing with the two own-block writers of this level.
		/// </summary>
		protected void __StateRestoreOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running(IStateGraphReader __reader)
		{
			__reader.Fields(0);
		}

		/// <summary>
		/// Protected, so only derived records can construct Running.
		/// </summary>
		protected Running()
		{
		}

		/// <summary>
		/// Restore constructor for the Running level, called from each case's private restore
		/// constructor after the root constructor has run.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
		protected Running(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
		{
			// Reports the instance at this level too, so one object is reported once per level.
			__reader.Created(this);
			// Reads Running's block, second in the stream after the root's.
			__reader.Fields(0);
		}

		void IStateGraphNode.Describe(IStateGraphRegistry __registry)
		{
			__StateRegister(__registry);
		}

		/// <summary>
		/// Like the root, abstract Running gets a name only; the nodes come from the sealed cases.
		/// </summary>
		internal static new void __StateRegister(IStateGraphRegistry __registry)
		{
			// A false result skips both the name and all eight case registrations.
			if (!__registry.Begin(typeof(Running)))
			{
				return;
			}
			// Uses + between nested type names, the same form as each case's node name below.
			__registry.Name(typeof(Running), new StateGraphName(
				"SuperMetroid.Core.Samus.Projectiles.PowerBombExplosionPhase+Running", Array.Empty<Type>()));
			// Eight cases follow; a sealed case under Running that is not listed here is not
			// registered by this path.
			PreExplosionWhite.__StateRegister(__registry);
			PreExplosionYellow.__StateRegister(__registry);
			ExplosionYellow.__StateRegister(__registry);
			ExplosionWhite.__StateRegister(__registry);
			Afterglow.__StateRegister(__registry);
			CrystalFlashExplosion.__StateRegister(__registry);
			CrystalFlashAfterglow.__StateRegister(__registry);
			PendingPreExplosionSetup.__StateRegister(__registry);
		}

		public sealed partial record PreExplosionWhite : Running, IStateGraphNode
		{
			/// <summary>
			/// A contract per case, so equality also tells the sealed cases apart from one another.
			/// </summary>
			protected override Type EqualityContract => typeof(PreExplosionWhite);

			/// <summary>
			/// Three-level write: root block, Running block, then this case's block.
			/// </summary>
			private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_PreExplosionWhite(IStateGraphWriter __writer)
			{
				__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running(__writer);
				__StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_PreExplosionWhite(__writer);
			}

			private void __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_PreExplosionWhite(IStateGraphWriter __writer)
			{
				__writer.Fields(0);
			}

			private void __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_PreExplosionWhite(IStateGraphVisitor __visitor)
			{
			}

			private void __StateVisit_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_PreExplosionWhite(IStateGraphVisitor __visitor)
			{
				__StateVisit_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running(__visitor);
				__StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_PreExplosionWhite(__visitor);
			}

			public PreExplosionWhite()
			{
			}

			[global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
			private PreExplosionWhite(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
			{
				// Third Created call on this object, after the root and Running constructors.
				__reader.Created(this);
				__reader.Fields(0);
			}

			void IStateGraphNode.Describe(IStateGraphRegistry __registry)
			{
				__StateRegister(__registry);
			}

			internal static new void __StateRegister(IStateGraphRegistry __registry)
			{
				if (!__registry.Begin(typeof(PreExplosionWhite)))
				{
					return;
				}
				// The factory here is the only route to the private restore constructor.
				__registry.Node<PreExplosionWhite>(
					new StateGraphName("SuperMetroid.Core.Samus.Projectiles.PowerBombExplosionPhase+Running+PreExplosionWhite", Array.Empty<Type>()),
					(__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_PreExplosionWhite(__writer),
					__reader => new PreExplosionWhite(__reader, default(StateGraphRestore)),
					(__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_PreExplosionWhite(__visitor),
					null);
			}
		}

		public sealed partial record PreExplosionYellow : Running, IStateGraphNode
		{
			protected override Type EqualityContract => typeof(PreExplosionYellow);

			/// <summary>
			/// Same chain as the other cases; the number of blocks written has to equal the number
			/// the constructor chain reads.
			/// </summary>
			private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_PreExplosionYellow(IStateGraphWriter __writer)
			{
				__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running(__writer);
				__StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_PreExplosionYellow(__writer);
			}

			private void __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_PreExplosionYellow(IStateGraphWriter __writer)
			{
				__writer.Fields(0);
			}

			private void __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_PreExplosionYellow(IStateGraphVisitor __visitor)
			{
			}

			private void __StateVisit_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_PreExplosionYellow(IStateGraphVisitor __visitor)
			{
				__StateVisit_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running(__visitor);
				__StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_PreExplosionYellow(__visitor);
			}

			public PreExplosionYellow()
			{
			}

			[global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
			private PreExplosionYellow(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
			{
				__reader.Created(this);
				// Reads this case's block last, after the root and Running blocks.
				__reader.Fields(0);
			}

			void IStateGraphNode.Describe(IStateGraphRegistry __registry)
			{
				__StateRegister(__registry);
			}

			internal static new void __StateRegister(IStateGraphRegistry __registry)
			{
				if (!__registry.Begin(typeof(PreExplosionYellow)))
				{
					return;
				}
				// Name string follows the nested path; writer, factory and visitor all target this
				// case's private members.
				__registry.Node<PreExplosionYellow>(
					new StateGraphName("SuperMetroid.Core.Samus.Projectiles.PowerBombExplosionPhase+Running+PreExplosionYellow", Array.Empty<Type>()),
					(__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_PreExplosionYellow(__writer),
					__reader => new PreExplosionYellow(__reader, default(StateGraphRestore)),
					(__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_PreExplosionYellow(__visitor),
					null);
			}
		}

		public sealed partial record ExplosionYellow : Running, IStateGraphNode
		{
			protected override Type EqualityContract => typeof(ExplosionYellow);

			private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_ExplosionYellow(IStateGraphWriter __writer)
			{
				__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running(__writer);
				__StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_ExplosionYellow(__writer);
			}

			/// <summary>
			/// No values at this level, so the block is a zero count.
			/// </summary>
			private void __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_ExplosionYellow(IStateGraphWriter __writer)
			{
				__writer.Fields(0);
			}

			private void __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_ExplosionYellow(IStateGraphVisitor __visitor)
			{
			}

			/// <summary>
			/// Visits root, then Running, then this case.
			/// </summary>
			private void __StateVisit_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_ExplosionYellow(IStateGraphVisitor __visitor)
			{
				__StateVisit_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running(__visitor);
				__StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_ExplosionYellow(__visitor);
			}

			public ExplosionYellow()
			{
			}

			[global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
			private ExplosionYellow(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
			{
				__reader.Created(this);
				__reader.Fields(0);
			}

			void IStateGraphNode.Describe(IStateGraphRegistry __registry)
			{
				__StateRegister(__registry);
			}

			internal static new void __StateRegister(IStateGraphRegistry __registry)
			{
				// Begin is checked per case, so each of the eight is gated on its own.
				if (!__registry.Begin(typeof(ExplosionYellow)))
				{
					return;
				}
				__registry.Node<ExplosionYellow>(
					new StateGraphName("SuperMetroid.Core.Samus.Projectiles.PowerBombExplosionPhase+Running+ExplosionYellow", Array.Empty<Type>()),
					(__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_ExplosionYellow(__writer),
					__reader => new ExplosionYellow(__reader, default(StateGraphRestore)),
					(__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_ExplosionYellow(__visitor),
					null);
			}
		}

		public sealed partial record ExplosionWhite : Running, IStateGraphNode
		{
			protected override Type EqualityContract => typeof(ExplosionWhite);

			private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_ExplosionWhite(IStateGraphWriter __writer)
			{
				__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running(__writer);
				__StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_ExplosionWhite(__writer);
			}

			/// <summary>
			/// Zero count, paired with the read in the private restore constructor.
			/// </summary>
			private void __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_ExplosionWhite(IStateGraphWriter __writer)
			{
				__writer.Fields(0);
			}

			private void __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_ExplosionWhite(IStateGraphVisitor __visitor)
			{
			}

			private void __StateVisit_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_ExplosionWhite(IStateGraphVisitor __visitor)
			{
				__StateVisit_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running(__visitor);
				__StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_ExplosionWhite(__visitor);
			}

			public ExplosionWhite()
			{
			}

			/// <summary>
			/// Private restore constructor reached through the registered factory; it forwards the
			/// default restore value to Running.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
			private ExplosionWhite(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
			{
				__reader.Created(this);
				__reader.Fields(0);
			}

			void IStateGraphNode.Describe(IStateGraphRegistry __registry)
			{
				__StateRegister(__registry);
			}

			internal static new void __StateRegister(IStateGraphRegistry __registry)
			{
				if (!__registry.Begin(typeof(ExplosionWhite)))
				{
					return;
				}
				// Node registration with null as the last argument, as for every sealed case here.
				__registry.Node<ExplosionWhite>(
					new StateGraphName("SuperMetroid.Core.Samus.Projectiles.PowerBombExplosionPhase+Running+ExplosionWhite", Array.Empty<Type>()),
					(__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_ExplosionWhite(__writer),
					__reader => new ExplosionWhite(__reader, default(StateGraphRestore)),
					(__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_ExplosionWhite(__visitor),
					null);
			}
		}

		public sealed partial record Afterglow : Running, IStateGraphNode
		{
			protected override Type EqualityContract => typeof(Afterglow);

			/// <summary>
			/// Root block, Running block, then Afterglow's block, in that order.
			/// </summary>
			private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_Afterglow(IStateGraphWriter __writer)
			{
				__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running(__writer);
				__StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_Afterglow(__writer);
			}

			private void __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_Afterglow(IStateGraphWriter __writer)
			{
				__writer.Fields(0);
			}

			private void __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_Afterglow(IStateGraphVisitor __visitor)
			{
			}

			private void __StateVisit_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_Afterglow(IStateGraphVisitor __visitor)
			{
				__StateVisit_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running(__visitor);
				__StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_Afterglow(__visitor);
			}

			/// <summary>
			/// Needs no arguments because the case carries no values.
			/// </summary>
			public Afterglow()
			{
			}

			[global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
			private Afterglow(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
			{
				__reader.Created(this);
				__reader.Fields(0);
			}

			/// <summary>
			/// Forwards to this case's static registration, which registers this case alone.
			/// </summary>
			void IStateGraphNode.Describe(IStateGraphRegistry __registry)
			{
				__StateRegister(__registry);
			}

			internal static new void __StateRegister(IStateGraphRegistry __registry)
			{
				if (!__registry.Begin(typeof(Afterglow)))
				{
					return;
				}
				__registry.Node<Afterglow>(
					new StateGraphName("SuperMetroid.Core.Samus.Projectiles.PowerBombExplosionPhase+Running+Afterglow", Array.Empty<Type>()),
					(__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_Afterglow(__writer),
					__reader => new Afterglow(__reader, default(StateGraphRestore)),
					(__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_Afterglow(__visitor),
					null);
			}
		}

		public sealed partial record CrystalFlashExplosion : Running, IStateGraphNode
		{
			protected override Type EqualityContract => typeof(CrystalFlashExplosion);

			/// <summary>
			/// Same three-step write chain as the other Running cases.
			/// </summary>
			private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_CrystalFlashExplosion(IStateGraphWriter __writer)
			{
				__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running(__writer);
				__StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_CrystalFlashExplosion(__writer);
			}

			private void __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_CrystalFlashExplosion(IStateGraphWriter __writer)
			{
				__writer.Fields(0);
			}

			private void __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_CrystalFlashExplosion(IStateGraphVisitor __visitor)
			{
			}

			private void __StateVisit_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_CrystalFlashExplosion(IStateGraphVisitor __visitor)
			{
				__StateVisit_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running(__visitor);
				__StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_CrystalFlashExplosion(__visitor);
			}

			public CrystalFlashExplosion()
			{
			}

			/// <summary>
			/// Constructor chain runs root, then Running, then this body, so reads follow the write
			/// order.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
			private CrystalFlashExplosion(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
			{
				__reader.Created(this);
				__reader.Fields(0);
			}

			void IStateGraphNode.Describe(IStateGraphRegistry __registry)
			{
				__StateRegister(__registry);
			}

			internal static new void __StateRegister(IStateGraphRegistry __registry)
			{
				if (!__registry.Begin(typeof(CrystalFlashExplosion)))
				{
					return;
				}
				// Registered under its nested name with this case's own delegates.
				__registry.Node<CrystalFlashExplosion>(
					new StateGraphName("SuperMetroid.Core.Samus.Projectiles.PowerBombExplosionPhase+Running+CrystalFlashExplosion", Array.Empty<Type>()),
					(__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_CrystalFlashExplosion(__writer),
					__reader => new CrystalFlashExplosion(__reader, default(StateGraphRestore)),
					(__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_CrystalFlashExplosion(__visitor),
					null);
			}
		}

		public sealed partial record CrystalFlashAfterglow : Running, IStateGraphNode
		{
			protected override Type EqualityContract => typeof(CrystalFlashAfterglow);

			/// <summary>
			/// The order here must stay in step with the constructor chain used on restore.
			/// </summary>
			private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_CrystalFlashAfterglow(IStateGraphWriter __writer)
			{
				__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running(__writer);
				__StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_CrystalFlashAfterglow(__writer);
			}

			private void __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_CrystalFlashAfterglow(IStateGraphWriter __writer)
			{
				__writer.Fields(0);
			}

			private void __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_CrystalFlashAfterglow(IStateGraphVisitor __visitor)
			{
			}

			/// <summary>
			/// Visit chain mirrors the write chain.
			/// </summary>
			private void __StateVisit_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_CrystalFlashAfterglow(IStateGraphVisitor __visitor)
			{
				__StateVisit_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running(__visitor);
				__StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_CrystalFlashAfterglow(__visitor);
			}

			public CrystalFlashAfterglow()
			{
			}

			[global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
			private CrystalFlashAfterglow(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
			{
				__reader.Created(this);
				__reader.Fields(0);
			}

			void IStateGraphNode.Describe(IStateGraphRegistry __registry)
			{
				__StateRegister(__registry);
			}

			internal static new void __StateRegister(IStateGraphRegistry __registry)
			{
				if (!__registry.Begin(typeof(CrystalFlashAfterglow)))
				{
					return;
				}
				__registry.Node<CrystalFlashAfterglow>(
					new StateGraphName("SuperMetroid.Core.Samus.Projectiles.PowerBombExplosionPhase+Running+CrystalFlashAfterglow", Array.Empty<Type>()),
					(__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_CrystalFlashAfterglow(__writer),
					__reader => new CrystalFlashAfterglow(__reader, default(StateGraphRestore)),
					(__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_CrystalFlashAfterglow(__visitor),
					null);
			}
		}

		public sealed partial record PendingPreExplosionSetup : Running, IStateGraphNode
		{
			/// <summary>
			/// Last of the eight cases; its contract keeps it unequal to every other case.
			/// </summary>
			protected override Type EqualityContract => typeof(PendingPreExplosionSetup);

			private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_PendingPreExplosionSetup(IStateGraphWriter __writer)
			{
				__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running(__writer);
				__StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_PendingPreExplosionSetup(__writer);
			}

			private void __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_PendingPreExplosionSetup(IStateGraphWriter __writer)
			{
				__writer.Fields(0);
			}

			private void __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_PendingPreExplosionSetup(IStateGraphVisitor __visitor)
			{
			}

			private void __StateVisit_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_PendingPreExplosionSetup(IStateGraphVisitor __visitor)
			{
				__StateVisit_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running(__visitor);
				__StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_PendingPreExplosionSetup(__visitor);
			}

			/// <summary>
			/// Used for direct creation; restore goes through the private constructor instead.
			/// </summary>
			public PendingPreExplosionSetup()
			{
			}

			[global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
			private PendingPreExplosionSetup(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
			{
				// Created reports the instance at this level as well.
				__reader.Created(this);
				__reader.Fields(0);
			}

			void IStateGraphNode.Describe(IStateGraphRegistry __registry)
			{
				__StateRegister(__registry);
			}

			internal static new void __StateRegister(IStateGraphRegistry __registry)
			{
				if (!__registry.Begin(typeof(PendingPreExplosionSetup)))
				{
					return;
				}
				// Last registration called from Running; like the others it supplies writer,
				// factory and visitor and passes null last.
				__registry.Node<PendingPreExplosionSetup>(
					new StateGraphName("SuperMetroid.Core.Samus.Projectiles.PowerBombExplosionPhase+Running+PendingPreExplosionSetup", Array.Empty<Type>()),
					(__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_PendingPreExplosionSetup(__writer),
					__reader => new PendingPreExplosionSetup(__reader, default(StateGraphRestore)),
					(__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Samus_Projectiles_PowerBombExplosionPhase_Running_PendingPreExplosionSetup(__visitor),
					null);
			}
		}
	}
}
