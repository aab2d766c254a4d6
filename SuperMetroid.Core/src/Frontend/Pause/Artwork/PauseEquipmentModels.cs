using System.Collections.Generic;

namespace SuperMetroid.Core.Frontend.Pause.Artwork;

/// <summary>Defines one pause-side equipment label drawn from the two authored label images.</summary>
/// <param name="StoredWidth">The page-label width used when the label is ordinary and stored.</param>
/// <param name="ShownWidth">The page-label width used once an ordinary beam has been confirmed.</param>
/// <param name="ReplacedByHyper">Whether an ordinary beam label swaps to the wider Hyper label at confirmation.</param>
/// <param name="BorrowsPageCells">Whether the confirmed wider label reaches into cells belonging to its partner.</param>
internal sealed partial record PauseEquipmentLabelDefinition(
	PauseEquipmentLabelWidth StoredWidth,
	PauseEquipmentLabelWidth ShownWidth,
	bool ReplacedByHyper,
	bool BorrowsPageCells
) : IStateGraphNode;

/// <summary>Authors the app-chosen label for each item slot.</summary>
/// <remarks>
/// <para>The five beams share the beam page-label width and are replaced by the Hyper label once confirmed.
/// The Hyper label is stored at the equipment width, is shown at the beam width, and borrows page cells.
/// The other labels all use the equipment width whether ordinary or confirmed.</para>
/// </remarks>
internal static partial class PauseEquipmentLabelDefinitions
{
	/// <summary>The five ordinary beam labels, which swap to Hyper on confirmation.</summary>
	private static readonly PauseEquipmentLabelDefinition OrdinaryBeam =
		new(PauseEquipmentLabelWidth.Beam, PauseEquipmentLabelWidth.Beam, ReplacedByHyper: true, BorrowsPageCells: false);

	/// <summary>The non-beam labels, whose width never changes.</summary>
	private static readonly PauseEquipmentLabelDefinition Equipment =
		new(PauseEquipmentLabelWidth.Equipment, PauseEquipmentLabelWidth.Equipment, ReplacedByHyper: false, BorrowsPageCells: false);

	/// <summary>Every slot's label, in the order the model declares the slots.</summary>
	internal static readonly IReadOnlyDictionary<PauseEquipmentLabelId, PauseEquipmentLabelDefinition> Labels =
		new Dictionary<PauseEquipmentLabelId, PauseEquipmentLabelDefinition>
		{
			[PauseEquipmentLabelId.Charge] = OrdinaryBeam,
			[PauseEquipmentLabelId.Ice] = OrdinaryBeam,
			[PauseEquipmentLabelId.Wave] = OrdinaryBeam,
			[PauseEquipmentLabelId.Spazer] = OrdinaryBeam,
			[PauseEquipmentLabelId.Plasma] = OrdinaryBeam,
			[PauseEquipmentLabelId.Varia] = Equipment,
			[PauseEquipmentLabelId.Gravity] = Equipment,
			[PauseEquipmentLabelId.MorphBall] = Equipment,
			[PauseEquipmentLabelId.Bombs] = Equipment,
			[PauseEquipmentLabelId.SpringBall] = Equipment,
			[PauseEquipmentLabelId.ScrewAttack] = Equipment,
			[PauseEquipmentLabelId.HiJump] = Equipment,
			[PauseEquipmentLabelId.SpaceJump] = Equipment,
			[PauseEquipmentLabelId.SpeedBooster] = Equipment,
			[PauseEquipmentLabelId.Hyper] = new PauseEquipmentLabelDefinition(
				PauseEquipmentLabelWidth.Equipment,
				PauseEquipmentLabelWidth.Beam,
				ReplacedByHyper: false,
				BorrowsPageCells: true)
		};
}
