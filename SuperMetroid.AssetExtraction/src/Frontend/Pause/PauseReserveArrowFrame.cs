/*
 * Holds one frame of the reserve arrow colour animation as a pair of RGB5 palette colours, Shade
 * and Light, and lets the state graph write, rebuild and walk it. Registration hands the registry
 * a writer, a reader-based factory and a visitor. Writing emits a field count of two, then each
 * field tagged by its descriptor, and the private constructor reads them back in that same order.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.Pause;

public sealed partial record PauseReserveArrowFrame : IStateGraphNode
{
	private const string __StateTypeName = "SuperMetroid.AssetExtraction.Frontend.Pause.PauseReserveArrowFrame";
	/// <summary>
	/// Each descriptor pairs the type name with one field name, and the same instance tags that
	/// field when writing, reading and visiting.
	/// </summary>
	private static readonly StateGraphField __StateField_0 = new(__StateTypeName, "Shade");
	private static readonly StateGraphField __StateField_1 = new(__StateTypeName, "Light");

	public required PaletteRgb5 Shade { get; init; }
	public required PaletteRgb5 Light { get; init; }

	public PauseReserveArrowFrame()
	{
	}

	[SetsRequiredMembers]
	private PauseReserveArrowFrame(IStateGraphReader __reader, StateGraphRestore __restore)
	{
		// The new instance is handed to the reader before any field is read.
		__reader.Created(this);
		// The count and the Shade-then-Light order must match __StateWriteOwn, since both sides
		// step through the fields in the same sequence.
		__reader.Fields(2);
		__reader.Field(__StateField_0);
		Shade = __reader.Read<PaletteRgb5>();
		__reader.Field(__StateField_1);
		Light = __reader.Read<PaletteRgb5>();
	}

	private void __StateWriteRestoreOrder(IStateGraphWriter __writer)
	{
		__StateWriteOwn(__writer);
	}

	private void __StateWriteOwn(IStateGraphWriter __writer)
	{
		__writer.Fields(2);
		__writer.Field(__StateField_0);
		__writer.Write(Shade);
		__writer.Field(__StateField_1);
		__writer.Write(Light);
	}

	private void __StateVisitOwn(IStateGraphVisitor __visitor)
	{
		__visitor.Child(__StateField_0, Shade);
		__visitor.Child(__StateField_1, Light);
	}

	private void __StateVisit(IStateGraphVisitor __visitor)
	{
		__StateVisitOwn(__visitor);
	}

	void IStateGraphNode.Describe(IStateGraphRegistry __registry)
	{
		__StateRegister(__registry);
	}

	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		// When Begin returns false, nothing is registered for this type on this call.
		if (!__registry.Begin(typeof(PauseReserveArrowFrame)))
		{
			return;
		}
		__registry.Node<PauseReserveArrowFrame>(
			new StateGraphName(__StateTypeName, Array.Empty<Type>()),
			(__writer, __value) => __value.__StateWriteRestoreOrder(__writer),
			__reader => new PauseReserveArrowFrame(__reader, default),
			(__value, __visitor) => __value.__StateVisit(__visitor),
			null);
	}
}
