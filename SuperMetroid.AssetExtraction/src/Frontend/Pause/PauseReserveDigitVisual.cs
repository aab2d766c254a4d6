/*
 * Describes one reserve counter digit on the pause screen as an anchor grid point plus the
 * PauseBackdropCell tiles that draw it. The state graph writes Anchor then Cells after a field
 * count of two. It rebuilds the record through the private reader constructor in that order and
 * visits both fields as children. Registration adds PauseBackdropCell as an array element type for
 * the Cells field.
 */
using System;
using System.Collections.Frozen;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.Pause;

/// <summary>One center-aligned reserve counter digit occupying its original 8x8 tile.</summary>
public sealed partial record PauseReserveDigitVisual : IStateGraphNode
{
	private const string __StateTypeName = "SuperMetroid.AssetExtraction.Frontend.Pause.PauseReserveDigitVisual";
	private static readonly StateGraphField __StateField_0 = new(__StateTypeName, "Anchor");
	private static readonly StateGraphField __StateField_1 = new(__StateTypeName, "Cells");

	public required PauseGridPoint Anchor { get; init; }
	public required PauseBackdropCell[] Cells { get; init; }

	public PauseReserveDigitVisual()
	{
	}

	[SetsRequiredMembers]
	private PauseReserveDigitVisual(IStateGraphReader __reader, StateGraphRestore __restore)
	{
		// The instance is announced to the reader before either of its two fields is read.
		__reader.Created(this);
		__reader.Fields(2);
		__reader.Field(__StateField_0);
		// Anchor must be read before Cells, matching the order in which __StateWriteOwn writes
		// them.
		Anchor = __reader.Read<PauseGridPoint>();
		__reader.Field(__StateField_1);
		Cells = __reader.Read<PauseBackdropCell[]>();
	}

	private void __StateWriteRestoreOrder(IStateGraphWriter __writer)
	{
		__StateWriteOwn(__writer);
	}

	private void __StateWriteOwn(IStateGraphWriter __writer)
	{
		__writer.Fields(2);
		__writer.Field(__StateField_0);
		__writer.Write(Anchor);
		__writer.Field(__StateField_1);
		__writer.Write(Cells);
	}

	private void __StateVisitOwn(IStateGraphVisitor __visitor)
	{
		// Both fields reach the visitor, the single Anchor point as well as the Cells array.
		__visitor.Child(__StateField_0, Anchor);
		__visitor.Child(__StateField_1, Cells);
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
		// A false result from Begin skips both the node registration and the array registration
		// below.
		if (!__registry.Begin(typeof(PauseReserveDigitVisual)))
		{
			return;
		}
		__registry.Node<PauseReserveDigitVisual>(
			new StateGraphName(__StateTypeName, Array.Empty<Type>()),
			(__writer, __value) => __value.__StateWriteRestoreOrder(__writer),
			__reader => new PauseReserveDigitVisual(__reader, default),
			(__value, __visitor) => __value.__StateVisit(__visitor),
			null);
		__registry.Array<PauseBackdropCell>();
	}
}
