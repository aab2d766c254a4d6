/*
 * Gives room objects one place to queue sound effects, schedule delayed music and queue the
 * permanent item fanfare, forwarding every call unchanged to the wrapped gameplay audio requests.
 */
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Rooms.RoomObjects;

internal sealed partial class RoomObjectSoundQueue(GameplayAudioRequests requests) : IStateGraphNode
{
    /// <summary>
    /// A null requests object is rejected at construction rather than on first use.
    /// </summary>
    internal GameplayAudioRequests Requests { get; } = Ensure.NotNull(requests);

    internal void Queue(
        SoundEffectId soundEffect,
        SoundRequestPriority Priority)
        => Requests.QueueSound(soundEffect, Priority);

    internal void ScheduleMusic(
        DelayedMusicRequest request)
        => Requests.ScheduleMusic(request);

    internal void QueuePermanentItemFanfare()
        => Requests.QueuePermanentItemFanfare();
}
