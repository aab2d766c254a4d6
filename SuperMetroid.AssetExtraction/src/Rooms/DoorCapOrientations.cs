/*
 * Provides the four colored door facings as a fixed ordered list plus a lower-case name for each
 * facing, and registers the class, the orientation enum and the list shape.
 */
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Lower-case cap facings in the ordinal order the package's orientation enum carries.
/// </summary>
internal static partial class DoorCapOrientations
{
	/// <summary>
	/// List position is the table order: Left is 0, Right is 1, Up is 2 and Down is 3. Reordering
	/// these entries shifts the index of every facing that follows.
	/// </summary>
	internal static IReadOnlyList<ColoredDoorOrientation> InTableOrder { get; } =
	[
		ColoredDoorOrientation.Left,
		ColoredDoorOrientation.Right,
		ColoredDoorOrientation.Up,
		ColoredDoorOrientation.Down,
	];

	/// <summary>
	/// Maps each facing to its lower-case name. Any value outside the four named members throws
	/// InvalidOperationException.
	/// </summary>
	internal static string VisualName(ColoredDoorOrientation orientation) => orientation switch
	{
		ColoredDoorOrientation.Left => "left",
		ColoredDoorOrientation.Right => "right",
		ColoredDoorOrientation.Up => "up",
		ColoredDoorOrientation.Down => "down",
		_ => throw new InvalidOperationException(
			$"Undefined {nameof(ColoredDoorOrientation)} {orientation}."),
	};

	internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
	{
		if (!__registry.Begin(typeof(DoorCapOrientations)))
		{
			return;
		}

		__registry.Name(
			typeof(DoorCapOrientations),
			new global::SuperMetroid.Core.StateGraphName(
				"SuperMetroid.AssetExtraction.Rooms.DoorCapOrientations",
				global::System.Array.Empty<global::System.Type>()));
		// Enrols ColoredDoorOrientation as an enum. The next line enrols the sequence shape that
		// matches InTableOrder's declared type.
		__registry.Enum<global::SuperMetroid.Core.Rooms.Doors.ColoredDoorOrientation>(
			new global::SuperMetroid.Core.StateGraphName(
				"SuperMetroid.Core.Rooms.Doors.ColoredDoorOrientation",
				global::System.Array.Empty<global::System.Type>()),
			false);
		__registry.Sequence<global::SuperMetroid.Core.Rooms.Doors.ColoredDoorOrientation>();
	}
}
