/*
 * A record pairing a Decided set with the Set it is drawn from, wired into the state graph so it
 * can be written, read back and visited. Writing goes through the restore-order method: it puts
 * out both values under parenthesized argument fields, then again under the property fields.
 * Visiting hands both sets to the visitor as children. Registration describes the node by writer,
 * reader and visitor lambdas, then registers the set type for the element type T.
 */
using System.Collections.Generic;

namespace SuperMetroid.Core.Progression;

// The decided subset of one full set.
public sealed partial record DecidedFlags<T>(IReadOnlySet<T> Decided, IReadOnlySet<T> Set) : IStateGraphNode
{
	/// <summary>
	/// The argument fields go out first, ahead of the property fields that the own-field method
	/// writes next. Both property values appear twice in the output.
	/// </summary>
	void __StateWriteRestoreOrder_SuperMetroid_Core_Progression_DecidedFlags_1(IStateGraphWriter writer)
	{
		writer.Fields(2);
		writer.Field(__StateArgumentField_SuperMetroid_Core_Progression_DecidedFlags_1_0);
		writer.Write(Decided);
		writer.Field(__StateArgumentField_SuperMetroid_Core_Progression_DecidedFlags_1_1);
		writer.Write(Set);
		__StateWriteOwn_SuperMetroid_Core_Progression_DecidedFlags_1(writer);
	}

	void __StateWriteOwn_SuperMetroid_Core_Progression_DecidedFlags_1(IStateGraphWriter writer)
	{
		writer.Fields(2);
		writer.Field(__StateField_SuperMetroid_Core_Progression_DecidedFlags_1_0);
		writer.Write(Decided);
		writer.Field(__StateField_SuperMetroid_Core_Progression_DecidedFlags_1_1);
		writer.Write(Set);
	}

	void __StateVisitOwn_SuperMetroid_Core_Progression_DecidedFlags_1(IStateGraphVisitor visitor)
	{
		// Both sets are reported as children, so a visitor walking the graph reaches them.
		visitor.Child(__StateField_SuperMetroid_Core_Progression_DecidedFlags_1_0, Decided);
		visitor.Child(__StateField_SuperMetroid_Core_Progression_DecidedFlags_1_1, Set);
	}

	void __StateVisit_SuperMetroid_Core_Progression_DecidedFlags_1(IStateGraphVisitor visitor)
	{
		__StateVisitOwn_SuperMetroid_Core_Progression_DecidedFlags_1(visitor);
	}

	void IStateGraphNode.Describe(IStateGraphRegistry registry) => __StateRegister(registry);

	internal static void __StateRegister(IStateGraphRegistry registry)
	{
		// When Begin declines the type, nothing more is registered, including the element set type
		// below.
		if (!registry.Begin(typeof(DecidedFlags<T>))) return;
		registry.Node(new StateGraphName("SuperMetroid.Core.Progression.DecidedFlags`1", typeof(T)),
			(IStateGraphWriter writer, DecidedFlags<T> value) =>
				value.__StateWriteRestoreOrder_SuperMetroid_Core_Progression_DecidedFlags_1(writer),
			(IStateGraphReader reader) => new DecidedFlags<T>(reader, default),
			(DecidedFlags<T> value, IStateGraphVisitor visitor) => value.__StateVisit_SuperMetroid_Core_Progression_DecidedFlags_1(visitor),
			null);
		// Registers the set type over T, the type that both properties hold as IReadOnlySet<T>.
		registry.Set<T>();
	}

	static readonly StateGraphField __StateField_SuperMetroid_Core_Progression_DecidedFlags_1_0 =
		new StateGraphField("SuperMetroid.Core.Progression.DecidedFlags`1", "Decided");

	static readonly StateGraphField __StateField_SuperMetroid_Core_Progression_DecidedFlags_1_1 =
		new StateGraphField("SuperMetroid.Core.Progression.DecidedFlags`1", "Set");

	/// <summary>
	/// Argument fields wrap the property name in parentheses, so they stay distinct from the
	/// property fields above under the same owner name.
	/// </summary>
	static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Progression_DecidedFlags_1_0 =
		new StateGraphField("SuperMetroid.Core.Progression.DecidedFlags`1", "(Decided)");

	static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Progression_DecidedFlags_1_1 =
		new StateGraphField("SuperMetroid.Core.Progression.DecidedFlags`1", "(Set)");
}
