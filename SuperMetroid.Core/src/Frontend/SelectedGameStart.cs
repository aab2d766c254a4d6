/*
 * Defines the closed set of ways a game can begin (a new file, a saved game, or a spacetime
 * restart that carries a save slot) and connects each case to a state-graph serializer. Each
 * record's static __StateRegister gives a registry a type name plus three callbacks: one that
 * writes the record, one that rebuilds it from a reader, and one that visits it. Writing and
 * reading use field groups, each opened by a count. The base group and each derived group must be
 * written in the same order that the constructor chain reads them. Visiting always runs the base
 * part first and then the derived part.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Saves;

namespace SuperMetroid.Core.Frontend;

internal abstract partial record SelectedGameStart : IStateGraphNode
{
	/// <summary>
	/// The nested records' public parameterless constructors chain to this constructor. It has to
	/// be declared because the reader constructor below removes the compiler's implicit one.
	/// </summary>
	protected SelectedGameStart()
	{
	}
	/// <summary>
	/// This runs before any derived reader constructor body. It hands the object to the reader
	/// first, then reads the base's field group, whose count is 0.
	/// </summary>
	[SetsRequiredMembers]
	protected SelectedGameStart(IStateGraphReader __reader, StateGraphRestore __restore)
	{
		__reader.Created(this);
		__reader.Fields(0);
	}
	internal sealed partial record NewFile : SelectedGameStart, IStateGraphNode
	{
		/// <summary>
		/// This is kept explicitly because declaring the private reader constructor removes the
		/// implicit parameterless one.
		/// </summary>
		public NewFile()
		{
		}
		/// <summary>
		/// Restoring a NewFile reads two empty groups: the base constructor reads Fields(0), then
		/// this body reads its own Fields(0). Created is called once from each level with the same
		/// object. SetsRequiredMembers lets the registry lambda call this constructor with new and
		/// no initializer.
		/// </summary>
		[SetsRequiredMembers]
		private NewFile(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
		{
			__reader.Created(this);
			__reader.Fields(0);
		}
		void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
		internal static void __StateRegister(IStateGraphRegistry __registry)
		{
			// Registration stops if Begin returns false. The name uses '+' between the outer and
			// nested type, and the reader factory passes default as the restore argument.
			if(!__registry.Begin(typeof(global::SuperMetroid.Core.Frontend.SelectedGameStart.NewFile))) { return; };
			__registry.Node<global::SuperMetroid.Core.Frontend.SelectedGameStart.NewFile>(new StateGraphName("SuperMetroid.Core.Frontend.SelectedGameStart+NewFile"), (__writer, __value) => { __value.__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_SelectedGameStart_NewFile(__writer); }, (__reader) => new global::SuperMetroid.Core.Frontend.SelectedGameStart.NewFile(__reader, default), (__value, __visitor) => { __value.__StateVisit_SuperMetroid_Core_Frontend_SelectedGameStart_NewFile(__visitor); });
		}
		/// <summary>
		/// The base group is written before the own group, which matches the order the reader
		/// constructor chain reads them.
		/// </summary>
		void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_SelectedGameStart_NewFile(IStateGraphWriter __writer)
		{
			__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_SelectedGameStart(__writer);
			__StateWriteOwn_SuperMetroid_Core_Frontend_SelectedGameStart_NewFile(__writer);
		}
		void __StateWriteOwn_SuperMetroid_Core_Frontend_SelectedGameStart_NewFile(IStateGraphWriter __writer)
		{
			__writer.Fields(0);
		}
		/// <summary>
		/// This is empty because NewFile has no fields to report to a visitor.
		/// </summary>
		void __StateVisitOwn_SuperMetroid_Core_Frontend_SelectedGameStart_NewFile(IStateGraphVisitor __visitor)
		{
		}
		void __StateVisit_SuperMetroid_Core_Frontend_SelectedGameStart_NewFile(IStateGraphVisitor __visitor)
		{
			__StateVisit_SuperMetroid_Core_Frontend_SelectedGameStart(__visitor);
			__StateVisitOwn_SuperMetroid_Core_Frontend_SelectedGameStart_NewFile(__visitor);
		}
	}
	internal sealed partial record SavedGame : SelectedGameStart, IStateGraphNode
	{
		public SavedGame()
		{
		}
		/// <summary>
		/// As with NewFile, this reads the base's zero-count group first and then its own
		/// zero-count group.
		/// </summary>
		[SetsRequiredMembers]
		private SavedGame(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
		{
			__reader.Created(this);
			__reader.Fields(0);
		}
		void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
		internal static void __StateRegister(IStateGraphRegistry __registry)
		{
			// Registration mirrors NewFile, using the SavedGame type and name.
			if(!__registry.Begin(typeof(global::SuperMetroid.Core.Frontend.SelectedGameStart.SavedGame))) { return; };
			__registry.Node<global::SuperMetroid.Core.Frontend.SelectedGameStart.SavedGame>(new StateGraphName("SuperMetroid.Core.Frontend.SelectedGameStart+SavedGame"), (__writer, __value) => { __value.__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_SelectedGameStart_SavedGame(__writer); }, (__reader) => new global::SuperMetroid.Core.Frontend.SelectedGameStart.SavedGame(__reader, default), (__value, __visitor) => { __value.__StateVisit_SuperMetroid_Core_Frontend_SelectedGameStart_SavedGame(__visitor); });
		}
		void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_SelectedGameStart_SavedGame(IStateGraphWriter __writer)
		{
			__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_SelectedGameStart(__writer);
			__StateWriteOwn_SuperMetroid_Core_Frontend_SelectedGameStart_SavedGame(__writer);
		}
		void __StateWriteOwn_SuperMetroid_Core_Frontend_SelectedGameStart_SavedGame(IStateGraphWriter __writer)
		{
			__writer.Fields(0);
		}
		void __StateVisitOwn_SuperMetroid_Core_Frontend_SelectedGameStart_SavedGame(IStateGraphVisitor __visitor)
		{
		}
		void __StateVisit_SuperMetroid_Core_Frontend_SelectedGameStart_SavedGame(IStateGraphVisitor __visitor)
		{
			__StateVisit_SuperMetroid_Core_Frontend_SelectedGameStart(__visitor);
			__StateVisitOwn_SuperMetroid_Core_Frontend_SelectedGameStart_SavedGame(__visitor);
		}
	}
	internal sealed partial record SpacetimeRestart(SuperMetroidSaveSlot Slot) : SelectedGameStart, IStateGraphNode
	{
		void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
		internal static void __StateRegister(IStateGraphRegistry __registry)
		{
			if(!__registry.Begin(typeof(global::SuperMetroid.Core.Frontend.SelectedGameStart.SpacetimeRestart))) { return; };
			__registry.Node<global::SuperMetroid.Core.Frontend.SelectedGameStart.SpacetimeRestart>(new StateGraphName("SuperMetroid.Core.Frontend.SelectedGameStart+SpacetimeRestart"), (__writer, __value) => { __value.__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_SelectedGameStart_SpacetimeRestart(__writer); }, (__reader) => new global::SuperMetroid.Core.Frontend.SelectedGameStart.SpacetimeRestart(__reader, default), (__value, __visitor) => { __value.__StateVisit_SuperMetroid_Core_Frontend_SelectedGameStart_SpacetimeRestart(__visitor); });
		}
		/// <summary>
		/// These are two descriptors for the same Slot value. The plain name labels the own field
		/// group and the visitor child, and the parenthesized name labels the positional
		/// constructor argument group.
		/// </summary>
		private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_SelectedGameStart_SpacetimeRestart_0 = new StateGraphField("SuperMetroid.Core.Frontend.SelectedGameStart+SpacetimeRestart", "Slot");
		private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_SelectedGameStart_SpacetimeRestart_0 = new StateGraphField("SuperMetroid.Core.Frontend.SelectedGameStart+SpacetimeRestart", "(Slot)");
		/// <summary>
		/// Unlike the other two records, this writes three groups: the argument group (1 field,
		/// "(Slot)"), then the own group (1 field, "Slot"), then the base group (0 fields). Slot is
		/// therefore written twice, and a reader must take the groups in exactly this order.
		/// </summary>
		void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_SelectedGameStart_SpacetimeRestart(IStateGraphWriter __writer)
		{
			__writer.Fields(1);
			__writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_SelectedGameStart_SpacetimeRestart_0);
			__writer.Write(Slot);
			__StateWriteOwn_SuperMetroid_Core_Frontend_SelectedGameStart_SpacetimeRestart(__writer);
			__StateWriteOwnAll_SuperMetroid_Core_Frontend_SelectedGameStart(__writer);
		}
		void __StateWriteOwn_SuperMetroid_Core_Frontend_SelectedGameStart_SpacetimeRestart(IStateGraphWriter __writer)
		{
			__writer.Fields(1);
			__writer.Field(__StateField_SuperMetroid_Core_Frontend_SelectedGameStart_SpacetimeRestart_0);
			__writer.Write(Slot);
		}
		void __StateVisitOwn_SuperMetroid_Core_Frontend_SelectedGameStart_SpacetimeRestart(IStateGraphVisitor __visitor)
		{
			// This is the only child reported by any record in this file, and it is named with the
			// plain "Slot" descriptor.
			__visitor.Child(__StateField_SuperMetroid_Core_Frontend_SelectedGameStart_SpacetimeRestart_0, Slot);
		}
		void __StateVisit_SuperMetroid_Core_Frontend_SelectedGameStart_SpacetimeRestart(IStateGraphVisitor __visitor)
		{
			__StateVisit_SuperMetroid_Core_Frontend_SelectedGameStart(__visitor);
			__StateVisitOwn_SuperMetroid_Core_Frontend_SelectedGameStart_SpacetimeRestart(__visitor);
		}
	}
	/// <summary>
	/// The base contributes only its own empty group. NewFile and SavedGame call this before
	/// writing their own group.
	/// </summary>
	protected void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_SelectedGameStart(IStateGraphWriter __writer)
	{
		__StateWriteOwn_SuperMetroid_Core_Frontend_SelectedGameStart(__writer);
	}
	protected void __StateWriteOwn_SuperMetroid_Core_Frontend_SelectedGameStart(IStateGraphWriter __writer)
	{
		__writer.Fields(0);
	}
	/// <summary>
	/// SpacetimeRestart uses this after its own group instead of the restore-order method. It
	/// writes the same zero count.
	/// </summary>
	protected void __StateWriteOwnAll_SuperMetroid_Core_Frontend_SelectedGameStart(IStateGraphWriter __writer)
	{
		__writer.Fields(0);
	}
	protected void __StateVisitOwn_SuperMetroid_Core_Frontend_SelectedGameStart(IStateGraphVisitor __visitor)
	{
	}
	protected void __StateVisit_SuperMetroid_Core_Frontend_SelectedGameStart(IStateGraphVisitor __visitor)
	{
		__StateVisitOwn_SuperMetroid_Core_Frontend_SelectedGameStart(__visitor);
	}
	void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
	/// <summary>
	/// The abstract base gets only a name, not a Node, because it cannot be instantiated. This
	/// method then registers all three nested records, so calling it registers the whole family,
	/// while each record's own Describe registers only that record.
	/// </summary>
	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		if(!__registry.Begin(typeof(global::SuperMetroid.Core.Frontend.SelectedGameStart))) { return; };
		__registry.Name(typeof(global::SuperMetroid.Core.Frontend.SelectedGameStart), new StateGraphName("SuperMetroid.Core.Frontend.SelectedGameStart"));
		global::SuperMetroid.Core.Frontend.SelectedGameStart.NewFile.__StateRegister(__registry);
		global::SuperMetroid.Core.Frontend.SelectedGameStart.SavedGame.__StateRegister(__registry);
		global::SuperMetroid.Core.Frontend.SelectedGameStart.SpacetimeRestart.__StateRegister(__registry);
	}
	/// <summary>
	/// This reads the base's zero-count group and is the counterpart of __StateWriteOwn for
	/// SelectedGameStart.
	/// </summary>
	protected void __StateRestoreOwn_SuperMetroid_Core_Frontend_SelectedGameStart(IStateGraphReader __reader)
	{
		__reader.Fields(0);
	}
}
