namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// Which sound acknowledgements the next update sees: those the sound clock accepted, or those
/// requested. ClockedSoundAcceptance takes the clocked ones.
/// </summary>
public interface ISoundAcceptanceTiming<TLibrary, TSound>
    where TLibrary : struct, Enum
    where TSound : IEquatable<TSound>
{
    SoundAcknowledgements<TLibrary, TSound> ForNextUpdate(
        SoundAcknowledgements<TLibrary, TSound> clocked, SoundAcknowledgements<TLibrary, TSound> requested);
}
