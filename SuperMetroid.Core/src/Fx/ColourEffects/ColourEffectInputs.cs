using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms;

namespace SuperMetroid.Core.Fx.ColourEffects;

// What drives one update of the colour effects: Samus's height, her equipped items, whether the area's
// mini-boss is defeated, Samus herself and the effects' shared frame counter.
public sealed partial record ColourEffectInputs
{
	/// <summary>
	/// Record equality compares these fields, so Samus compares through IRoomSamusAccess's own
	/// Equals.
	/// </summary>
	private readonly int samusY;
	private readonly SamusEquipmentFlags equippedItems;
	private readonly bool areaMiniBossDefeated;
	private readonly IRoomSamusAccess samus;
	private readonly int frameCounter;

	public required int SamusY
	{
		get => samusY;
		init => samusY = value;
	}

	public required SamusEquipmentFlags EquippedItems
	{
		get => equippedItems;
		init => equippedItems = value;
	}

	public required bool AreaMiniBossDefeated
	{
		get => areaMiniBossDefeated;
		init => areaMiniBossDefeated = value;
	}

	public required IRoomSamusAccess Samus
	{
		get => samus;
		init => samus = value;
	}

	/// <remarks>The effects' shared frame counter, from 0 to 65535.</remarks>
	public int FrameCounter
	{
		get => frameCounter;
		// Not required: left out, it stays 0, inside the range; the range check runs only when a
		// value is given.
		init => frameCounter = Ensure.BetweenInclusive(0, 65535, value);
	}
}
