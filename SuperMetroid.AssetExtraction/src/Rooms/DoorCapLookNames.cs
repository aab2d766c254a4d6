/*
 * Turns a closed or sliding door cap look into a kebab-case name and into a table index from 0 to
 * 3. Regular and SolidOverlay looks are rejected by both methods.
 */
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Kebab-case identities and table indices for closed and sliding door caps. Regular and solid
/// overlay caps are named by their own family's identity.
/// </summary>
internal static partial class DoorCapLookNames
{
	/// <summary>
	/// Maps the four cap looks to names, for example HalfOpen to "half-open". Regular and
	/// SolidOverlay throw InvalidOperationException, and any value outside the enum's named members
	/// throws as well.
	/// </summary>
	internal static string VisualName(DoorCapLook look) => look switch
	{
		DoorCapLook.Closed => "closed",
		DoorCapLook.Ajar => "ajar",
		DoorCapLook.HalfOpen => "half-open",
		DoorCapLook.NearlyOpen => "nearly-open",
		DoorCapLook.Regular or DoorCapLook.SolidOverlay
			=> throw new InvalidOperationException($"Door cap look {look} is named by its own family's identity."),
		_ => throw new InvalidOperationException($"Undefined {nameof(DoorCapLook)} {look}."),
	};

	/// <summary>
	/// Uses the same order as VisualName, so Closed is 0 and NearlyOpen is 3. Rejected looks throw
	/// InvalidDataException here rather than InvalidOperationException, so callers catching one
	/// type will not catch the other.
	/// </summary>
	internal static int TableIndex(DoorCapLook look) => look switch
	{
		DoorCapLook.Closed => 0,
		DoorCapLook.Ajar => 1,
		DoorCapLook.HalfOpen => 2,
		DoorCapLook.NearlyOpen => 3,
		DoorCapLook.Regular or DoorCapLook.SolidOverlay
			=> throw new InvalidDataException($"Door cap look {look} is not a closed or sliding cap."),
		_ => throw new InvalidDataException($"Undefined {nameof(DoorCapLook)} {look}."),
	};

	/// <summary>
	/// Registers only this class's name. The DoorCapLook enum is not enrolled here.
	/// </summary>
	internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
	{
		if (!__registry.Begin(typeof(DoorCapLookNames)))
		{
			return;
		}

		__registry.Name(
			typeof(DoorCapLookNames),
			new global::SuperMetroid.Core.StateGraphName(
				"SuperMetroid.AssetExtraction.Rooms.DoorCapLookNames",
				global::System.Array.Empty<global::System.Type>()));
	}
}
