/*
 * Forwards gameplay sound requests to the queue passed in at construction and returns that queue's
 * admission result unchanged.
 */
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Audio;

internal partial class GameplaySoundRequests
{
    internal readonly IGameplaySoundQueue sounds;

    internal GameplaySoundRequests(IGameplaySoundQueue sounds)
    {
        this.sounds = Ensure.NotNull(sounds);
    }

    internal SoundQueueAdmission QueueSound(SoundRequest request)
    {
        return sounds.QueueSound(request);
    }

    internal SoundQueueAdmission QueueSound(SoundEffectId soundEffect, SoundRequestPriority priority)
    {
        // Packs the effect and priority into a SoundRequest so both overloads reach the queue
        // through the same call.
        return QueueSound(new SoundRequest(soundEffect, priority));
    }
}
