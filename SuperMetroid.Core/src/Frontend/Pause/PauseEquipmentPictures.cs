/*
 * Builds the string frame names for the pause equipment page and lists them in drawing order for a
 * shown page. Each name joins a fixed prefix with key text looked up from an enum value. Frames is
 * an iterator, so its null check and every step run only when the sequence is enumerated.
 */
using System.Collections.Generic;

using SuperMetroid.Core.Frontend.Pause.Artwork;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Frontend.Pause;

internal static partial class PauseEquipmentPictures
{
	internal const string BaseFrame = "Pause.Equipment.Base";
	internal const string HyperBeamsFrame = "Pause.Equipment.Beams.Hyper";
	internal const string ReserveAbsentFrame = "Pause.Equipment.Reserve.Absent";
	internal const string ReserveTankFrame = "Pause.Equipment.Reserve.Tank";

	internal static string LabelFrame(
		PauseEquipmentLabelId label,
		PauseEquipmentLabelState state)
	{
		// For state Disabled, this gives Pause.Equipment.Label., then the label's key, then
		// .Disabled.
		return "Pause.Equipment.Label." + PauseEquipmentLabelIdKeys.Installed.Of(label) +
			"." + PauseEquipmentLabelStateKeys.Installed.Of(state);
	}

	internal static string WireframeFrame(PauseWireframe wireframe)
	{
		return "Pause.Equipment.Wireframe." + PauseWireframeKeys.Of(wireframe);
	}

	internal static string ReserveModeFrame(ReserveTankMode mode)
	{
		return "Pause.Equipment.Reserve.Mode." + ReserveTankModeKeys.Installed.Of(mode);
	}

	internal static string ReserveDigitFrame(int place, int digit)
	{
		// Place and digit are inserted unformatted and unchecked: place 0 with digit 7 gives
		// Pause.Equipment.Reserve.Digit0.7.
		return $"Pause.Equipment.Reserve.Digit{place}.{digit}";
	}

	internal static string ReserveArrowFrame(ShownReserveArrow arrow)
	{
		return "Pause.Equipment.Reserve.Arrow." + ShownReserveArrowKeys.Installed.Of(arrow);
	}

	// The equipment page's frames in drawing order: the base, the hyper-beam frame in the
	// hyper beam state, the labels (ordinary beam labels hidden in the hyper beam state),
	// the wireframe, then the reserve tank (mode, tank and digits, or absent) and the arrow last.
	internal static IEnumerable<string> Frames(ShownEquipmentPage page)
	{
		Ensure.NotNull(page);
		yield return BaseFrame;
		if (page.HyperBeam)
		{
			yield return HyperBeamsFrame;
		}
		foreach (ShownEquipmentLabel label in page.Labels)
		{
			// Only labels that IsOrdinaryBeam reports are dropped; any other label still draws
			// over the hyper-beam frame.
			if (page.HyperBeam && PauseEquipmentLabels.IsOrdinaryBeam(label.Label))
			{
				continue;
			}
			yield return LabelFrame(label.Label, label.State);
		}
		yield return WireframeFrame(page.Wireframe);
		ShownReserveDisplay reserve = page.Reserve;
		if (reserve is not null)
		{
			yield return ReserveModeFrame(reserve.Mode);
			yield return ReserveTankFrame;
			// The digit's array index becomes its place, so the first element is drawn as place 0.
			int[] digits = reserve.Digits();
			for (int i = 0; i < digits.Length; i++)
			{
				yield return ReserveDigitFrame(i, digits[i]);
			}
		}
		else
		{
			// When no reserve is shown, the absent frame replaces the mode, tank and digit frames,
			// but the arrow still follows.
			yield return ReserveAbsentFrame;
		}
		yield return ReserveArrowFrame(page.Arrow);
	}
}
