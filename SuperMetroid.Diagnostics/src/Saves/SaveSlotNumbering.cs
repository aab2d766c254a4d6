using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Diagnostics.Saves;

/// <summary>
/// The game's numbering of HUD item selections and reserve-tank modes, the numbers the save RAM
/// stores them under.
/// </summary>
public static class SaveSlotNumbering
{
	/// <summary>The HUD item selection a saved number names.</summary>
	public static HudItem SavedHudItem(int number) => number switch
	{
		0 => HudItem.None,
		1 => HudItem.Missile,
		2 => HudItem.SuperMissile,
		3 => HudItem.PowerBomb,
		4 => HudItem.Grapple,
		5 => HudItem.XRay,
		_ => throw new InvalidDataException($"HUD selection number {number} names none of the six selections.")};

	/// <summary>The number the game saves a HUD item selection under.</summary>
	public static int SavedNumber(this HudItem item) => item switch
	{
		HudItem.None => 0,
		HudItem.Missile => 1,
		HudItem.SuperMissile => 2,
		HudItem.PowerBomb => 3,
		HudItem.Grapple => 4,
		HudItem.XRay => 5,
		_ => throw new ArgumentOutOfRangeException(nameof(item), item, "Undefined HUD item.")};

	/// <summary>The reserve-tank mode a saved number names.</summary>
	public static ReserveTankMode SavedReserveMode(int number) => number switch
	{
		0 => ReserveTankMode.None,
		1 => ReserveTankMode.Auto,
		2 => ReserveTankMode.Manual,
		_ => throw new InvalidDataException($"Reserve-tank mode number {number} is not none, AUTO or MANUAL.")};

	/// <summary>The number the game saves a reserve-tank mode under.</summary>
	public static int SavedNumber(this ReserveTankMode mode) => mode switch
	{
		ReserveTankMode.None => 0,
		ReserveTankMode.Auto => 1,
		ReserveTankMode.Manual => 2,
		_ => throw new ArgumentOutOfRangeException(nameof(mode), mode, "Undefined reserve-tank mode.")};
}
