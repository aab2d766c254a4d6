/*
 * Builds frame names for the pause screen's backdrop and buttons. It also decides whether each
 * button label is drawn lit or dim by looking up the current highlight in a three-entry table.
 */
using System.Collections.Generic;

using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Frontend.Pause;

internal static partial class PauseFramePictures
{
	/// <summary>
	/// The value type is nullable so that Unpausing can store no side.
	/// </summary>
	private static IdentityTable<PauseButtonHighlight, PauseButtonLabel?> LitSideByHighlight { get; } =
		new IdentityTable<PauseButtonHighlight, PauseButtonLabel?>(new Dictionary<PauseButtonHighlight, PauseButtonLabel?>
		{
			[PauseButtonHighlight.MapPage] = PauseButtonLabel.Samus,
			[PauseButtonHighlight.Unpausing] = null,
			[PauseButtonHighlight.EquipmentPage] = PauseButtonLabel.Map
		});

	internal static string BackdropFrame(AreaId area)
	{
		// The area's key text follows the prefix.
		return "Pause.Backdrop." + AreaIdKeys.Installed.Of(area);
	}

	internal static string ButtonFrame(PauseButtonLabel label, PauseButtonLabelShade shade)
	{
		return "Pause.Button." + PauseButtonLabelKeys.Installed.Of(label) +
			"." + PauseButtonLabelShadeKeys.Installed.Of(shade);
	}

	internal const string ButtonRowsFrame = "Pause.ButtonRows";

	// Exit is always lit; every other label is lit exactly when named
	// by the highlight's lit side (none for Unpausing, which lights neither).
	internal static PauseButtonLabelShade ShadeOf(
		PauseButtonHighlight highlight,
		PauseButtonLabel label)
	{
		// For EquipmentPage, Map is lit and Samus dim; for MapPage the reverse holds.
		if (label != PauseButtonLabel.Exit && label != LitSide(highlight))
		{
			return PauseButtonLabelShade.Dim;
		}

		return PauseButtonLabelShade.Lit;
	}

	private static PauseButtonLabel? LitSide(PauseButtonHighlight highlight)
	{
		return LitSideByHighlight[highlight];
	}
}
