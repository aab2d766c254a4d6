namespace SuperMetroid.Core.Compatibility;

/// <summary>The sounds this library was clocked to: reacknowledged each update, but never retracting what the other library already accepted this update.</summary>
[StateGraph]
public sealed partial class ClockedSoundAcceptance<TLibrary, TSound> : ISoundAcceptanceTiming<TLibrary, TSound>, IStateGraphNode
	where TLibrary : struct, Enum
	where TSound : IEquatable<TSound>
{
	/// <summary>
	/// Private so that Instance is the only object. It holds no state, so one object serves every
	/// library and update.
	/// </summary>
	private ClockedSoundAcceptance() { }

	public static ClockedSoundAcceptance<TLibrary, TSound> Instance { get; } = new();

	/// <remarks>Whatever was clocked is kept whether or not the request names it, so a sound withdrawn by the other library's delayed refresh is accepted again while its effect is still sounding.</remarks>
	public SoundAcknowledgements<TLibrary, TSound> ForNextUpdate(SoundAcknowledgements<TLibrary, TSound> clocked, SoundAcknowledgements<TLibrary, TSound> requested) => clocked;
}
