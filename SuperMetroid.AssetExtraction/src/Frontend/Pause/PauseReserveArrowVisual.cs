/*
 * Describes the reserve tank arrow on the pause screen: the grid cells it covers, two palette
 * indices, a solid shade and light colour pair, and a sequence of PauseReserveArrowFrame colour
 * frames. The state graph saves it by writing six tagged fields in a fixed order, and rebuilds it
 * through the private reader constructor in that same order. It walks its children through the
 * visitor. Registration also registers PauseGridPoint and PauseReserveArrowFrame as array element
 * types, matching the Cells and Frames arrays.
 */
using System;
using System.Collections.Frozen;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.Pause;

/// <summary>Reserve tank attention mark implemented by the original two-mote cascade colour animation.</summary>
public sealed partial record PauseReserveArrowVisual : IStateGraphNode
{
	private const string __StateTypeName = "SuperMetroid.AssetExtraction.Frontend.Pause.PauseReserveArrowVisual";
	private static readonly StateGraphField __StateField_0 = new(__StateTypeName, "Cells");
	private static readonly StateGraphField __StateField_1 = new(__StateTypeName, "EnabledPalette");
	private static readonly StateGraphField __StateField_2 = new(__StateTypeName, "DisabledPalette");
	private static readonly StateGraphField __StateField_3 = new(__StateTypeName, "SolidShade");
	private static readonly StateGraphField __StateField_4 = new(__StateTypeName, "SolidLight");
	private static readonly StateGraphField __StateField_5 = new(__StateTypeName, "Frames");

	public required PauseGridPoint[] Cells { get; init; }
	public required int EnabledPalette { get; init; }
	public required int DisabledPalette { get; init; }
	public required PaletteRgb5 SolidShade { get; init; }
	public required PaletteRgb5 SolidLight { get; init; }
	public required PauseReserveArrowFrame[] Frames { get; init; }

	public PauseReserveArrowVisual()
	{
	}

	[SetsRequiredMembers]
	private PauseReserveArrowVisual(IStateGraphReader __reader, StateGraphRestore __restore)
	{
		// Created is called before any field is read, so the reader has the new instance before
		// Cells, the colours or Frames are filled.
		__reader.Created(this);
		// Six fields, in the order Cells, EnabledPalette, DisabledPalette, SolidShade, SolidLight,
		// Frames; any added field must change this count and the writer's count together.
		__reader.Fields(6);
		__reader.Field(__StateField_0);
		Cells = __reader.Read<PauseGridPoint[]>();
		__reader.Field(__StateField_1);
		// The two palette indices go through ReadScalar here and WriteScalar in the writer rather
		// than Read and Write, so both sides must keep that split.
		EnabledPalette = __reader.ReadScalar<int>();
		__reader.Field(__StateField_2);
		DisabledPalette = __reader.ReadScalar<int>();
		__reader.Field(__StateField_3);
		SolidShade = __reader.Read<PaletteRgb5>();
		__reader.Field(__StateField_4);
		SolidLight = __reader.Read<PaletteRgb5>();
		__reader.Field(__StateField_5);
		Frames = __reader.Read<PauseReserveArrowFrame[]>();
	}

	private void __StateWriteRestoreOrder(IStateGraphWriter __writer)
	{
		__StateWriteOwn(__writer);
	}

	private void __StateWriteOwn(IStateGraphWriter __writer)
	{
		__writer.Fields(6);
		__writer.Field(__StateField_0);
		__writer.Write(Cells);
		__writer.Field(__StateField_1);
		__writer.WriteScalar(EnabledPalette);
		__writer.Field(__StateField_2);
		__writer.WriteScalar(DisabledPalette);
		__writer.Field(__StateField_3);
		__writer.Write(SolidShade);
		__writer.Field(__StateField_4);
		__writer.Write(SolidLight);
		__writer.Field(__StateField_5);
		__writer.Write(Frames);
	}

	private void __StateVisitOwn(IStateGraphVisitor __visitor)
	{
		// Only the four fields written with Write are passed to the visitor; EnabledPalette and
		// DisabledPalette, written as scalars, are not visited.
		__visitor.Child(__StateField_0, Cells);
		__visitor.Child(__StateField_3, SolidShade);
		__visitor.Child(__StateField_4, SolidLight);
		__visitor.Child(__StateField_5, Frames);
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
		if (!__registry.Begin(typeof(PauseReserveArrowVisual)))
		{
			return;
		}
		__registry.Node<PauseReserveArrowVisual>(
			new StateGraphName(__StateTypeName, Array.Empty<Type>()),
			(__writer, __value) => __value.__StateWriteRestoreOrder(__writer),
			__reader => new PauseReserveArrowVisual(__reader, default),
			(__value, __visitor) => __value.__StateVisit(__visitor),
			null);
		// These array registrations run only when Begin returned true, alongside the node
		// registration above.
		__registry.Array<PauseGridPoint>();
		__registry.Array<PauseReserveArrowFrame>();
	}
}
