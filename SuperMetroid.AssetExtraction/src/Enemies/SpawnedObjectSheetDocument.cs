/*
 * A record holding one sheet's spawned-object picture and spawner lists, wired into a state-graph
 * save and restore scheme. Registration gives the registry a writer, a reader constructor and a
 * visitor for this type. All three walk the same nine fields in the same fixed order: Sheet,
 * CommonPictures, Spawners, Owner, SharedSpawners, Common, Empty, LookChanges, CorpsePictures.
 * Adding, removing or reordering a property therefore means updating the field count and all three
 * sequences together. The JSON attributes affect only System.Text.Json output.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Enemies;

internal sealed partial record SpawnedObjectSheetDocument : IStateGraphNode
{
	/// <summary>
	/// Full type name used both as the registered node name and as the prefix of every field key,
	/// so changing it changes every name written for this type.
	/// </summary>
	private const string StateTypeName = "SuperMetroid.AssetExtraction.Enemies.SpawnedObjectSheetDocument";

	/// <summary>
	/// Each key pairs the type name with a property name. The reader, writer and visitor share
	/// these same instances.
	/// </summary>
	private static readonly StateGraphField __StateField_Sheet = new StateGraphField(StateTypeName, "Sheet");
	private static readonly StateGraphField __StateField_CommonPictures = new StateGraphField(StateTypeName, "CommonPictures");
	private static readonly StateGraphField __StateField_Spawners = new StateGraphField(StateTypeName, "Spawners");
	private static readonly StateGraphField __StateField_Owner = new StateGraphField(StateTypeName, "Owner");
	private static readonly StateGraphField __StateField_SharedSpawners = new StateGraphField(StateTypeName, "SharedSpawners");
	private static readonly StateGraphField __StateField_Common = new StateGraphField(StateTypeName, "Common");
	private static readonly StateGraphField __StateField_Empty = new StateGraphField(StateTypeName, "Empty");
	private static readonly StateGraphField __StateField_LookChanges = new StateGraphField(StateTypeName, "LookChanges");
	private static readonly StateGraphField __StateField_CorpsePictures = new StateGraphField(StateTypeName, "CorpsePictures");

	public required string Sheet { get; init; }
	public required Dictionary<string, List<string>> CommonPictures { get; init; }
	public required List<string> Spawners { get; init; }
	public required string Owner { get; init; }
	public required List<string> SharedSpawners { get; init; }
	public required List<string> Common { get; init; }
	public required List<string> Empty { get; init; }
	/// <summary>
	/// When the dictionary is null it is left out of JSON output. The state-graph writer still
	/// writes the field.
	/// </summary>
	[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
	public Dictionary<string, Dictionary<string, string[]>>? LookChanges { get; init; }
	[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
	public Dictionary<string, CorpsePictureDocument>? CorpsePictures { get; init; }

	/// <summary>
	/// Used by object initializers and JSON deserialization, which must set every required member.
	/// </summary>
	public SpawnedObjectSheetDocument()
	{
	}

	/// <summary>
	/// SetsRequiredMembers lets the registry's reader lambda call this constructor without an
	/// object initializer, because the constructor assigns every required property itself.
	/// </summary>
	[SetsRequiredMembers]
	private SpawnedObjectSheetDocument(IStateGraphReader __reader, StateGraphRestore __restore)
	{
		// The new instance is reported to the reader before any of its fields are read.
		__reader.Created(this);
		// Must equal the count the writer emits. Every Field key below must match the writer's key
		// at the same position.
		__reader.Fields(9);
		__reader.Field(__StateField_Sheet);
		Sheet = __reader.Read<string>();
		__reader.Field(__StateField_CommonPictures);
		CommonPictures = __reader.Read<Dictionary<string, List<string>>>();
		__reader.Field(__StateField_Spawners);
		Spawners = __reader.Read<List<string>>();
		__reader.Field(__StateField_Owner);
		Owner = __reader.Read<string>();
		__reader.Field(__StateField_SharedSpawners);
		SharedSpawners = __reader.Read<List<string>>();
		__reader.Field(__StateField_Common);
		Common = __reader.Read<List<string>>();
		__reader.Field(__StateField_Empty);
		Empty = __reader.Read<List<string>>();
		__reader.Field(__StateField_LookChanges);
		LookChanges = __reader.Read<Dictionary<string, Dictionary<string, string[]>>>();
		__reader.Field(__StateField_CorpsePictures);
		CorpsePictures = __reader.Read<Dictionary<string, CorpsePictureDocument>>();
	}

	void IStateGraphNode.Describe(IStateGraphRegistry __registry)
	{
		SpawnedObjectSheetDocument.__StateRegister(__registry);
	}

	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		// When Begin returns false, nothing further is registered for this type.
		if (!__registry.Begin(typeof(SpawnedObjectSheetDocument)))
		{
			return;
		}

		// Passes the reader constructor a default restore value.
		__registry.Node<SpawnedObjectSheetDocument>(
			new StateGraphName(StateTypeName, Array.Empty<Type>()),
			(IStateGraphWriter __writer, SpawnedObjectSheetDocument __value) => __value.__StateWriteRestoreOrder(__writer),
			(IStateGraphReader __reader) => new SpawnedObjectSheetDocument(__reader, default(StateGraphRestore)),
			(SpawnedObjectSheetDocument __value, IStateGraphVisitor __visitor) => __value.__StateVisit(__visitor),
			null);
		// Registers each collection shape the fields use, including the string array and inner
		// dictionary nested inside LookChanges.
		__registry.List<string>();
		__registry.Dictionary<string, List<string>>();
		__registry.Array<string>();
		__registry.Dictionary<string, string[]>();
		__registry.Dictionary<string, Dictionary<string, string[]>>();
		__registry.Dictionary<string, CorpsePictureDocument>();
	}

	/// <summary>
	/// Only this record's own fields make up the restore order.
	/// </summary>
	private void __StateWriteRestoreOrder(IStateGraphWriter __writer)
	{
		__StateWriteOwn(__writer);
	}

	private void __StateWriteOwn(IStateGraphWriter __writer)
	{
		// The order here defines the order the private constructor reads back.
		__writer.Fields(9);
		__writer.Field(__StateField_Sheet);
		__writer.Write(Sheet);
		__writer.Field(__StateField_CommonPictures);
		__writer.Write(CommonPictures);
		__writer.Field(__StateField_Spawners);
		__writer.Write(Spawners);
		__writer.Field(__StateField_Owner);
		__writer.Write(Owner);
		__writer.Field(__StateField_SharedSpawners);
		__writer.Write(SharedSpawners);
		__writer.Field(__StateField_Common);
		__writer.Write(Common);
		__writer.Field(__StateField_Empty);
		__writer.Write(Empty);
		// The two optional dictionaries are written even when null.
		__writer.Field(__StateField_LookChanges);
		__writer.Write(LookChanges);
		__writer.Field(__StateField_CorpsePictures);
		__writer.Write(CorpsePictures);
	}

	private void __StateVisit(IStateGraphVisitor __visitor)
	{
		__StateVisitOwn(__visitor);
	}

	private void __StateVisitOwn(IStateGraphVisitor __visitor)
	{
		// The visitor is given every field, including a null LookChanges or CorpsePictures.
		__visitor.Child(__StateField_Sheet, Sheet);
		__visitor.Child(__StateField_CommonPictures, CommonPictures);
		__visitor.Child(__StateField_Spawners, Spawners);
		__visitor.Child(__StateField_Owner, Owner);
		__visitor.Child(__StateField_SharedSpawners, SharedSpawners);
		__visitor.Child(__StateField_Common, Common);
		__visitor.Child(__StateField_Empty, Empty);
		__visitor.Child(__StateField_LookChanges, LookChanges);
		__visitor.Child(__StateField_CorpsePictures, CorpsePictures);
	}
}
