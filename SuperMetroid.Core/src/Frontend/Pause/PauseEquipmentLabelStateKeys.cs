/*
 * Maps each of the three label states to the key text that ends a label frame name, such as
 * Disabled giving the suffix Disabled.
 */
using System.Collections.Generic;

namespace SuperMetroid.Core.Frontend.Pause;

internal static partial class PauseEquipmentLabelStateKeys
{
	internal static InstalledKeys<PauseEquipmentLabelState> Installed { get; } =
		new InstalledKeys<PauseEquipmentLabelState>(new Dictionary<PauseEquipmentLabelState, string>
		{
			[PauseEquipmentLabelState.Blank] = "Blank",
			[PauseEquipmentLabelState.Enabled] = "Enabled",
			[PauseEquipmentLabelState.Disabled] = "Disabled"
		});
}
