/*
 * A named item location whose name is fixed at construction and cannot be null. The public type is
 * given no public constructor, so new locations come from this assembly or from the state graph.
 * Restoring goes through the private constructor: it announces the instance to the reader and then
 * reads Name. Writing puts out Name as the single field, and visiting reports it as a child.
 */
namespace SuperMetroid.Core.Progression;

// A reference, not an enumeration: each location is a distinct instance that
// carries its own name.
public sealed partial class ItemLocation : IStateGraphNode
{
	public string Name { get; }

	/// <summary>
	/// A null name throws through Ensure.NotNull, so Name is never null for instances built here.
	/// </summary>
	internal ItemLocation(string name)
	{
		Name = Ensure.NotNull(name, nameof(name));
	}

	[System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
	ItemLocation(IStateGraphReader reader, StateGraphRestore restore)
	{
		// The instance is registered with the reader before its Name is read.
		reader.Created(this);
		reader.Fields(1);
		reader.Field(__StateField_SuperMetroid_Core_Progression_ItemLocation_0);
		Name = reader.Read<string>();
	}

	/// <summary>
	/// Prints the name alone, so two locations with equal names print the same.
	/// </summary>
	public override string ToString() => Name;

	void __StateWriteRestoreOrder_SuperMetroid_Core_Progression_ItemLocation(IStateGraphWriter writer)
	{
		__StateWriteOwn_SuperMetroid_Core_Progression_ItemLocation(writer);
	}

	void __StateWriteOwn_SuperMetroid_Core_Progression_ItemLocation(IStateGraphWriter writer)
	{
		writer.Fields(1);
		writer.Field(__StateField_SuperMetroid_Core_Progression_ItemLocation_0);
		writer.Write(Name);
	}

	void __StateVisitOwn_SuperMetroid_Core_Progression_ItemLocation(IStateGraphVisitor visitor)
	{
		// Name is passed to the visitor as a child under its field.
		visitor.Child(__StateField_SuperMetroid_Core_Progression_ItemLocation_0, Name);
	}

	void __StateVisit_SuperMetroid_Core_Progression_ItemLocation(IStateGraphVisitor visitor)
	{
		__StateVisitOwn_SuperMetroid_Core_Progression_ItemLocation(visitor);
	}

	void IStateGraphNode.Describe(IStateGraphRegistry registry) => __StateRegister(registry);

	internal static void __StateRegister(IStateGraphRegistry registry)
	{
		if (!registry.Begin(typeof(ItemLocation))) return;
		registry.Node(new StateGraphName("SuperMetroid.Core.Progression.ItemLocation"),
			(IStateGraphWriter writer, ItemLocation value) =>
				value.__StateWriteRestoreOrder_SuperMetroid_Core_Progression_ItemLocation(writer),
			(IStateGraphReader reader) => new ItemLocation(reader, default),
			(ItemLocation value, IStateGraphVisitor visitor) => value.__StateVisit_SuperMetroid_Core_Progression_ItemLocation(visitor),
			null);
	}

	static readonly StateGraphField __StateField_SuperMetroid_Core_Progression_ItemLocation_0 =
		new StateGraphField("SuperMetroid.Core.Progression.ItemLocation", "Name");
}
