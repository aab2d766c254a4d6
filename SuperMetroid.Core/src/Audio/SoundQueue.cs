/*
 * Holds waiting sound effect ids in arrival order. Admit builds a SoundQueueAdmission from the
 * current count and priority and appends the id only when that admission joins under the given
 * suppression. TakeOldest removes from the front, so ids leave first-in first-out.
 */
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Audio;

/// <summary>
/// Section 7.2.0: the fixed four-entry effect-only queue, measured
/// through the bytes at $0630-$0635 and $0640-$0645.
/// </summary>
[StateGraph]
internal sealed partial class SoundQueue
{
    internal readonly List<SoundEffectId> Waiting = [];

    internal int Count => Waiting.Count;

    internal SoundQueueAdmission Admit(SoundEffectId sound, SoundRequestPriority priority,
        SoundSuppression suppression)
    {
        SoundQueueAdmission admission = SoundQueueAdmission.For(Waiting.Count, priority);
        if (admission.Joins(suppression))
            Waiting.Add(sound);
        return admission;
    }

    internal SoundEffectId? TakeOldest()
    {
        // An empty queue yields null instead of throwing.
        if (Waiting.Count == 0)
            return null;
        SoundEffectId sound = Waiting[0];
        Waiting.RemoveAt(0);
        return sound;
    }

    internal void Clear() => Waiting.Clear();
}
