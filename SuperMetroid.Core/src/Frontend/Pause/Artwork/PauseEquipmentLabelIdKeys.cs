using SuperMetroid.Core;
using System.Collections.Generic;

namespace SuperMetroid.Core.Frontend.Pause.Artwork;

/// <summary>Names each equipment label's installed key.</summary>
internal static partial class PauseEquipmentLabelIdKeys
{
	/// <summary>Maps each equipment label to its installed-key name.</summary>
	internal static InstalledKeys<PauseEquipmentLabelId> Installed { get; } = new(new Dictionary<PauseEquipmentLabelId, string>
	{
		[PauseEquipmentLabelId.Charge] = "Charge",
		[PauseEquipmentLabelId.Ice] = "Ice",
		[PauseEquipmentLabelId.Wave] = "Wave",
		[PauseEquipmentLabelId.Spazer] = "Spazer",
		[PauseEquipmentLabelId.Plasma] = "Plasma",
		[PauseEquipmentLabelId.Varia] = "Varia",
		[PauseEquipmentLabelId.Gravity] = "Gravity",
		[PauseEquipmentLabelId.MorphBall] = "MorphBall",
		[PauseEquipmentLabelId.Bombs] = "Bombs",
		[PauseEquipmentLabelId.SpringBall] = "SpringBall",
		[PauseEquipmentLabelId.ScrewAttack] = "ScrewAttack",
		[PauseEquipmentLabelId.HiJump] = "HiJump",
		[PauseEquipmentLabelId.SpaceJump] = "SpaceJump",
		[PauseEquipmentLabelId.SpeedBooster] = "SpeedBooster",
		[PauseEquipmentLabelId.Hyper] = "Hyper",
	});
}

/// <summary>Answers the questions the label artwork asks of the slot names.</summary>
public static partial class PauseEquipmentLabels
{
	/// <summary>Returns whether the slot is one of the five interchangeable beam labels.</summary>
	/// <param name="label">The slot to classify.</param>
	/// <returns><see langword="true"/> for Charge, Ice, Wave, Spazer, and Plasma.</returns>
	internal static bool IsOrdinaryBeam(PauseEquipmentLabelId label) =>
		PauseEquipmentLabelDefinitions.Labels[label].ReplacedByHyper;
}
