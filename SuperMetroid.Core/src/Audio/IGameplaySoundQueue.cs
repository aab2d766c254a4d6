using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Audio;

/// <summary>Where gameplay queues its sound effects.</summary>
internal interface IGameplaySoundQueue
{
    SoundQueueAdmission QueueSound(SoundRequest request);
}
