using System.Collections.Immutable;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Enemies;

/// <summary>
/// The room's enemy sound and music requests: sounds and scheduled music go straight to the
/// gameplay audio requests; the music an enemy asks for while its room loads is kept, in order, for
/// the session to queue once the load is done.
/// </summary>
internal sealed partial class EnemyAudioQueue
{
    private readonly GameplayAudioRequests _requests;

    internal EnemyAudioQueue(GameplayAudioRequests requests) => _requests = Ensure.NotNull(requests);

    /// <summary>The music requested while this room loaded, in request order.</summary>
    internal ImmutableArray<MusicRequest> RoomStartMusic { get; private set; } = [];

    internal SoundQueueAdmission QueueEnemySound(SoundEffectId sound, SoundRequestPriority priority) =>
        _requests.QueueSound(sound, priority);

    /// <summary>A sound asked for with no priority goes at the normal one.</summary>
    internal SoundQueueAdmission QueueEnemySound(SoundEffectId sound) => QueueEnemySound(sound, SoundRequestPriority.Normal);

    internal void QueueEnemyMusic(DelayedMusicRequest request) => _requests.ScheduleMusic(request);

    internal void RequestRoomEnemyStartMusic(MusicRequest request) => RoomStartMusic = RoomStartMusic.Add(request);
}
