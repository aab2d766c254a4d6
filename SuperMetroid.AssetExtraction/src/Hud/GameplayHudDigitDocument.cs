using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Hud;

/// <summary>The recovered digit font and its global VARIA-overlap reservations.</summary>
public sealed partial record GameplayHudDigitDocument : IStateGraphNode
{
	/// <summary>The health digit cells destructively overlaid by the VARIA suit's texture.</summary>
	public required GameplayHudCell[] Health { get; init; }

	/// <summary>The ammo digit cells destructively overlaid by the VARIA suit's texture.</summary>
	public required GameplayHudCell[] Ammo { get; init; }

	/// <summary>The negative-size reservation anchor of the three-digit health counter.</summary>
	public required Position16<CharacterCells> HealthAnchor { get; init; }

	/// <summary>The negative-size reservation anchor of the three-digit ammunition counters.</summary>
	public required Position16<CharacterCells> MissileAnchor { get; init; }

	/// <summary>The reservation anchor of the super missile counter.</summary>
	public required Position16<CharacterCells> SuperMissileAnchor { get; init; }

	/// <summary>The reservation anchor of the power bomb counter.</summary>
	public required Position16<CharacterCells> PowerBombAnchor { get; init; }

	/// <inheritdoc/>
	void IStateGraphNode.Describe(IStateGraphRegistry __registry)
		=> __StateRegister(__registry);

	/// <summary>Registers the graph node structure.</summary>
	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		// When Begin reports false the method returns at once, so nothing below is registered a
		// second time for this type.
		if (!__registry.Begin(typeof(GameplayHudDigitDocument)))
			return;
		// This binds the writer, the reading constructor and the visitor to one graph name.
		// Renaming the type or namespace changes the name stored with saved documents. The reader
		// path passes a default restore argument, which the constructor never uses.
		__registry.Node<GameplayHudDigitDocument>(new StateGraphName("SuperMetroid.AssetExtraction.Hud.GameplayHudDigitDocument"), (__writer, __value) => { __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Hud_GameplayHudDigitDocument(__writer); }, (__reader) => new GameplayHudDigitDocument(__reader, default), (__value, __visitor) => { __value.__StateVisit_SuperMetroid_AssetExtraction_Hud_GameplayHudDigitDocument(__visitor); });
		// Health and Ammo are stored as arrays, so the array shape is registered here. The element
		// type itself is not registered in this method.
		__registry.Array<GameplayHudCell>();
		// This covers all four anchors, which share the one position type.
		Position16<CharacterCells>.__StateRegister(__registry);
	}
	/// <summary>The state field naming this value's <see cref="Health"/> member.</summary>
	private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudDigitDocument_0 = new StateGraphField("SuperMetroid.AssetExtraction.Hud.GameplayHudDigitDocument", "Health");
	/// <summary>The state field naming this value's <see cref="Ammo"/> member.</summary>
	private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudDigitDocument_1 = new StateGraphField("SuperMetroid.AssetExtraction.Hud.GameplayHudDigitDocument", "Ammo");
	/// <summary>The state field naming this value's <see cref="HealthAnchor"/> member.</summary>
	private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudDigitDocument_2 = new StateGraphField("SuperMetroid.AssetExtraction.Hud.GameplayHudDigitDocument", "HealthAnchor");
	/// <summary>The state field naming this value's <see cref="MissileAnchor"/> member.</summary>
	private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudDigitDocument_3 = new StateGraphField("SuperMetroid.AssetExtraction.Hud.GameplayHudDigitDocument", "MissileAnchor");
	/// <summary>The state field naming this value's <see cref="SuperMissileAnchor"/> member.</summary>
	private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudDigitDocument_4 = new StateGraphField("SuperMetroid.AssetExtraction.Hud.GameplayHudDigitDocument", "SuperMissileAnchor");
	/// <summary>The state field naming this value's <see cref="PowerBombAnchor"/> member.</summary>
	private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudDigitDocument_5 = new StateGraphField("SuperMetroid.AssetExtraction.Hud.GameplayHudDigitDocument", "PowerBombAnchor");
	/// <summary>Writes this value's own state in its declared order.</summary>
	private void __StateWriteOwn_SuperMetroid_AssetExtraction_Hud_GameplayHudDigitDocument(IStateGraphWriter __writer)
	{
		// The count of 6 must equal the reader's count and the number of Field/value pairs that
		// follow.
		__writer.Fields(6);
		// Fields are written in declaration order. The reading constructor reads them in exactly
		// this order, so reordering or inserting one means changing both places together.
		__writer.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudDigitDocument_0);
		__writer.Write(Health);
		__writer.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudDigitDocument_1);
		__writer.Write(Ammo);
		__writer.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudDigitDocument_2);
		// The anchors go through WriteValue while the cell arrays go through Write. A new member
		// should follow the split for its kind.
		__writer.WriteValue(HealthAnchor);
		__writer.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudDigitDocument_3);
		__writer.WriteValue(MissileAnchor);
		__writer.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudDigitDocument_4);
		__writer.WriteValue(SuperMissileAnchor);
		__writer.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudDigitDocument_5);
		__writer.WriteValue(PowerBombAnchor);
	}
	/// <summary>Visits this value's own child state.</summary>
	private void __StateVisitOwn_SuperMetroid_AssetExtraction_Hud_GameplayHudDigitDocument(IStateGraphVisitor __visitor)
	{
		// Only the two cell arrays are visited. The four anchors are written but never reported as
		// children.
		__visitor.Child(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudDigitDocument_0, Health);
		__visitor.Child(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudDigitDocument_1, Ammo);
	}
	/// <summary>Writes this type's state in restore order.</summary>
	private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Hud_GameplayHudDigitDocument(IStateGraphWriter __writer)
	{
		// Restore order is only this type's own state because the record derives from no
		// state-bearing base.
		__StateWriteOwn_SuperMetroid_AssetExtraction_Hud_GameplayHudDigitDocument(__writer);
	}
	/// <summary>Visits this type's child state in hierarchy order.</summary>
	private void __StateVisit_SuperMetroid_AssetExtraction_Hud_GameplayHudDigitDocument(IStateGraphVisitor __visitor)
	{
		__StateVisitOwn_SuperMetroid_AssetExtraction_Hud_GameplayHudDigitDocument(__visitor);
	}
	/// <summary>Initializes an empty value before read restoration populates it.</summary>
	public GameplayHudDigitDocument()
	{
	}
	/// <summary>Restores this value from its declared state.</summary>
	[global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
	private GameplayHudDigitDocument(IStateGraphReader __reader, StateGraphRestore __restore)
	{
		// The new instance is reported before any field is read. Keep this call ahead of the
		// reads.
		__reader.Created(this);
		// This must match the writer's count of 6.
		__reader.Fields(6);
		// Each Field check names the member about to be read and mirrors the writer's sequence.
		__reader.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudDigitDocument_0);
		Health = __reader.Read<GameplayHudCell[]>();
		__reader.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudDigitDocument_1);
		Ammo = __reader.Read<GameplayHudCell[]>();
		__reader.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudDigitDocument_2);
		HealthAnchor = __reader.Read<Position16<CharacterCells>>();
		__reader.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudDigitDocument_3);
		MissileAnchor = __reader.Read<Position16<CharacterCells>>();
		__reader.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudDigitDocument_4);
		SuperMissileAnchor = __reader.Read<Position16<CharacterCells>>();
		__reader.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudDigitDocument_5);
		PowerBombAnchor = __reader.Read<Position16<CharacterCells>>();
	}
}
