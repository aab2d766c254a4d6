namespace SuperMetroid.Core.Fx;

/// <summary>
/// The one shown member shared by room effect overlays.
/// </summary>
[StateGraph]
public abstract partial record class ShownRoomEffectOverlay : RoomEffectOverlay
{
	private protected ShownRoomEffectOverlay(RoomEffectBlend blend)
	{
		// Only derived types in this assembly can construct it, and the blend is required.
		Blend = Ensure.NotNull(blend);
	}

	/// <summary>How the overlay combines with what is already tinted beneath it.</summary>
	[StateGraph]
	public RoomEffectBlend Blend { get; }
}
