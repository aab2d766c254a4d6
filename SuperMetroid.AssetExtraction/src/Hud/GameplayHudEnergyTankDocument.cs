using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Hud;

/// <summary>The recovered energy-reserve pip and its global VARIA-overlap reservations.</summary>
public sealed partial record GameplayHudEnergyTankDocument : IStateGraphNode
{
	/// <summary>The authoritative anchor of each reserve, ordered tenth through first.</summary>
	public required Position16<CharacterCells>[] Anchors { get; init; }

	/// <summary>The fully charged reserve cell destructively overlaid by the VARIA suit's texture.</summary>
	public required GameplayHudCell Filled { get; init; }

	/// <summary>The discharged reserve cell destructively overlaid by the VARIA suit's texture.</summary>
	public required GameplayHudCell Empty { get; init; }

	/// <inheritdoc/>
	void IStateGraphNode.Describe(IStateGraphRegistry __registry)
		=> __StateRegister(__registry);

	/// <summary>Registers the graph node structure.</summary>
	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		// When Begin reports false, the method returns before registering the node or its
		// dependencies again.
		if (!__registry.Begin(typeof(GameplayHudEnergyTankDocument)))
			return;
		// This binds writer, reading constructor and visitor to this graph name. The reader path
		// passes a default restore argument, which the constructor ignores.
		__registry.Node<GameplayHudEnergyTankDocument>(new StateGraphName("SuperMetroid.AssetExtraction.Hud.GameplayHudEnergyTankDocument"), (__writer, __value) => { __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Hud_GameplayHudEnergyTankDocument(__writer); }, (__reader) => new GameplayHudEnergyTankDocument(__reader, default), (__value, __visitor) => { __value.__StateVisit_SuperMetroid_AssetExtraction_Hud_GameplayHudEnergyTankDocument(__visitor); });
		// The position type is registered before the array built from it. The cell type used by
		// Filled and Empty is not registered here.
		Position16<CharacterCells>.__StateRegister(__registry);
		__registry.Array<Position16<CharacterCells>>();
	}
	/// <summary>The state field naming this value's <see cref="Anchors"/> member.</summary>
	private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudEnergyTankDocument_0 = new StateGraphField("SuperMetroid.AssetExtraction.Hud.GameplayHudEnergyTankDocument", "Anchors");
	/// <summary>The state field naming this value's <see cref="Filled"/> member.</summary>
	private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudEnergyTankDocument_1 = new StateGraphField("SuperMetroid.AssetExtraction.Hud.GameplayHudEnergyTankDocument", "Filled");
	/// <summary>The state field naming this value's <see cref="Empty"/> member.</summary>
	private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudEnergyTankDocument_2 = new StateGraphField("SuperMetroid.AssetExtraction.Hud.GameplayHudEnergyTankDocument", "Empty");
	/// <summary>Writes this value's own state in its declared order.</summary>
	private void __StateWriteOwn_SuperMetroid_AssetExtraction_Hud_GameplayHudEnergyTankDocument(IStateGraphWriter __writer)
	{
		// The count of 3 must equal the reader's count and the Field/value pairs below.
		__writer.Fields(3);
		__writer.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudEnergyTankDocument_0);
		// Anchors go out in their stored order, tenth reserve first, with no reordering here.
		__writer.Write(Anchors);
		__writer.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudEnergyTankDocument_1);
		// Both cells use Write rather than WriteValue, unlike the anchors in the digit document.
		__writer.Write(Filled);
		__writer.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudEnergyTankDocument_2);
		__writer.Write(Empty);
	}
	/// <summary>Visits this value's own child state.</summary>
	private void __StateVisitOwn_SuperMetroid_AssetExtraction_Hud_GameplayHudEnergyTankDocument(IStateGraphVisitor __visitor)
	{
		// Unlike the digit document, every member is visited here, the anchor array included.
		__visitor.Child(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudEnergyTankDocument_0, Anchors);
		__visitor.Child(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudEnergyTankDocument_1, Filled);
		__visitor.Child(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudEnergyTankDocument_2, Empty);
	}
	/// <summary>Writes this type's state in restore order.</summary>
	private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Hud_GameplayHudEnergyTankDocument(IStateGraphWriter __writer)
	{
		// With no state-bearing base type, restore order is just this type's own fields.
		__StateWriteOwn_SuperMetroid_AssetExtraction_Hud_GameplayHudEnergyTankDocument(__writer);
	}
	/// <summary>Visits this type's child state in hierarchy order.</summary>
	private void __StateVisit_SuperMetroid_AssetExtraction_Hud_GameplayHudEnergyTankDocument(IStateGraphVisitor __visitor)
	{
		__StateVisitOwn_SuperMetroid_AssetExtraction_Hud_GameplayHudEnergyTankDocument(__visitor);
	}
	/// <summary>Initializes an empty value before read restoration populates it.</summary>
	public GameplayHudEnergyTankDocument()
	{
	}
	/// <summary>Restores this value from its declared state.</summary>
	[global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
	private GameplayHudEnergyTankDocument(IStateGraphReader __reader, StateGraphRestore __restore)
	{
		// The instance is reported before its fields are read. Keep this call first.
		__reader.Created(this);
		__reader.Fields(3);
		__reader.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudEnergyTankDocument_0);
		// The anchors come back in whatever order and count were written. Neither is checked here.
		Anchors = __reader.Read<Position16<CharacterCells>[]>();
		__reader.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudEnergyTankDocument_1);
		Filled = __reader.Read<GameplayHudCell>();
		__reader.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudEnergyTankDocument_2);
		Empty = __reader.Read<GameplayHudCell>();
	}
}
