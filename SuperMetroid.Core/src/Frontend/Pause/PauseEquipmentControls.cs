/*
 * Declares the pause equipment page's controls as static descriptors: two reserve-tank controls
 * and fourteen upgrade controls. Each upgrade pairs a category, a dotted string key, an upgrade
 * object wrapping one beam or equipment flag, and a label artwork id. The descriptors are then
 * gathered into ordered collections: one array per column, the list of columns, a flat upgrade
 * list, and All with the reserves first. Static fields initialize in textual order, so each
 * collection must stay below the fields it lists.
 */
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Frontend.Pause;

internal static partial class PauseEquipmentControls
{
	// The reserve tank's two controls: its mode toggle and its energy transfer.
	internal static readonly PauseReserveControl ReserveMode = new("Reserve.Mode");
	internal static readonly PauseReserveControl ReserveTransfer = new("Reserve.Transfer");

	// The Beams column: one descriptor per beam, each toggling its beam flag.
	internal static readonly PauseUpgradeControl Charge = new(
		PauseEquipmentCategory.Beams,
		"Beam.Charge",
		new BeamPauseUpgrade(SamusBeamFlags.Charge),
		Artwork.PauseEquipmentLabelId.Charge);
	internal static readonly PauseUpgradeControl Ice = new(
		PauseEquipmentCategory.Beams,
		"Beam.Ice",
		new BeamPauseUpgrade(SamusBeamFlags.Ice),
		Artwork.PauseEquipmentLabelId.Ice);
	internal static readonly PauseUpgradeControl Wave = new(
		PauseEquipmentCategory.Beams,
		"Beam.Wave",
		new BeamPauseUpgrade(SamusBeamFlags.Wave),
		Artwork.PauseEquipmentLabelId.Wave);
	internal static readonly PauseUpgradeControl Spazer = new(
		PauseEquipmentCategory.Beams,
		"Beam.Spazer",
		new BeamPauseUpgrade(SamusBeamFlags.Spazer),
		Artwork.PauseEquipmentLabelId.Spazer);
	internal static readonly PauseUpgradeControl Plasma = new(
		PauseEquipmentCategory.Beams,
		"Beam.Plasma",
		new BeamPauseUpgrade(SamusBeamFlags.Plasma),
		Artwork.PauseEquipmentLabelId.Plasma);

	// The Suits column: suits and ball and attack items, each toggling its equipment flag.
	internal static readonly PauseUpgradeControl Varia = new(
		PauseEquipmentCategory.Suits,
		"Equipment.Varia",
		new ItemPauseUpgrade(SamusEquipmentFlags.VariaSuit),
		Artwork.PauseEquipmentLabelId.Varia);
	internal static readonly PauseUpgradeControl Gravity = new(
		PauseEquipmentCategory.Suits,
		"Equipment.Gravity",
		new ItemPauseUpgrade(SamusEquipmentFlags.GravitySuit),
		Artwork.PauseEquipmentLabelId.Gravity);
	internal static readonly PauseUpgradeControl MorphBall = new(
		PauseEquipmentCategory.Suits,
		"Equipment.MorphBall",
		new ItemPauseUpgrade(SamusEquipmentFlags.MorphBall),
		Artwork.PauseEquipmentLabelId.MorphBall);
	internal static readonly PauseUpgradeControl Bombs = new(
		PauseEquipmentCategory.Suits,
		"Equipment.Bombs",
		new ItemPauseUpgrade(SamusEquipmentFlags.Bombs),
		Artwork.PauseEquipmentLabelId.Bombs);
	internal static readonly PauseUpgradeControl SpringBall = new(
		PauseEquipmentCategory.Suits,
		"Equipment.SpringBall",
		new ItemPauseUpgrade(SamusEquipmentFlags.SpringBall),
		Artwork.PauseEquipmentLabelId.SpringBall);
	internal static readonly PauseUpgradeControl ScrewAttack = new(
		PauseEquipmentCategory.Suits,
		"Equipment.ScrewAttack",
		new ItemPauseUpgrade(SamusEquipmentFlags.ScrewAttack),
		Artwork.PauseEquipmentLabelId.ScrewAttack);

	/// <summary>
	/// The Boots column also wraps its flags in ItemPauseUpgrade, the same upgrade type the Suits
	/// column uses.
	/// </summary>
	internal static readonly PauseUpgradeControl HiJump = new(
		PauseEquipmentCategory.Boots,
		"Boots.HiJump",
		new ItemPauseUpgrade(SamusEquipmentFlags.HiJumpBoots),
		Artwork.PauseEquipmentLabelId.HiJump);
	internal static readonly PauseUpgradeControl SpaceJump = new(
		PauseEquipmentCategory.Boots,
		"Boots.SpaceJump",
		new ItemPauseUpgrade(SamusEquipmentFlags.SpaceJump),
		Artwork.PauseEquipmentLabelId.SpaceJump);
	internal static readonly PauseUpgradeControl SpeedBooster = new(
		PauseEquipmentCategory.Boots,
		"Boots.SpeedBooster",
		new ItemPauseUpgrade(SamusEquipmentFlags.SpeedBooster),
		Artwork.PauseEquipmentLabelId.SpeedBooster);

	/// <summary>
	/// If a collection were moved above the fields it lists, it would capture nulls, because those
	/// fields would not be initialized yet.
	/// </summary>
	internal static readonly System.Collections.Immutable.ImmutableArray<PauseReserveControl> Reserves =
		[ReserveMode, ReserveTransfer];
	internal static readonly System.Collections.Immutable.ImmutableArray<PauseUpgradeControl> Beams =
		[Charge, Ice, Wave, Spazer, Plasma];
	internal static readonly System.Collections.Immutable.ImmutableArray<PauseUpgradeControl> Suits =
		[Varia, Gravity, MorphBall, Bombs, SpringBall, ScrewAttack];
	internal static readonly System.Collections.Immutable.ImmutableArray<PauseUpgradeControl> Boots =
		[HiJump, SpaceJump, SpeedBooster];
	/// <summary>
	/// The outer index follows this order, so index 0 is Beams, 1 is Suits and 2 is Boots.
	/// </summary>
	internal static readonly System.Collections.Immutable.ImmutableArray<System.Collections.Immutable.ImmutableArray<PauseUpgradeControl>> UpgradeColumns =
		[Beams, Suits, Boots];

	/// <summary>
	/// Upgrades are flattened in column order: Beams take indices 0 to 4, Suits 5 to 10 and Boots
	/// 11 to 13. For example, Varia is 5 and HiJump is 11.
	/// </summary>
	internal static readonly System.Collections.Immutable.ImmutableArray<PauseUpgradeControl> Upgrades =
		[.. Beams, .. Suits, .. Boots];
	/// <summary>
	/// All sixteen controls are listed here with the two reserves first, so upgrade i in Upgrades
	/// sits at index i + 2. Both control types are assignable to PauseEquipmentControl.
	/// </summary>
	internal static readonly System.Collections.Immutable.ImmutableArray<PauseEquipmentControl> All =
		[.. Reserves, .. Upgrades];

	// Columns that are closed in the hyper beam state.
	internal static readonly PauseEquipmentCategory[] HyperBeamClosedColumns =
		[PauseEquipmentCategory.Beams];

	/// <summary>
	/// Holds only the Suits category, using the same category values the descriptors take as their
	/// first argument.
	/// </summary>
	internal static readonly PauseEquipmentCategory[] DirectOnlyLastControlColumns =
		[PauseEquipmentCategory.Suits];

	/// <summary>
	/// This refers to the same instance as MorphBall, the third Suits control, so reference
	/// comparisons against MorphBall match it.
	/// </summary>
	internal static readonly PauseUpgradeControl BeamsRightSuitEntry = MorphBall;
}
