/*
 * Passes each gameplay sound request to a shared AudioQueues instance and returns its admission
 * result unchanged.
 */
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Audio;

internal sealed partial class CinematicSoundQueues : IGameplaySoundQueue
{
    private readonly AudioQueues queues;

    public CinematicSoundQueues(AudioQueues queues)
    {
        // The queues argument goes through Ensure.NotNull before it is stored.
        this.queues = Ensure.NotNull(queues);
    }

    public SuperMetroid.Core.Compatibility.SoundQueueAdmission QueueSound(SoundRequest request) => queues.QueueSound(request);
}
