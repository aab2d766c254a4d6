using SuperMetroid.Core.Audio;

namespace SuperMetroid.Core.Enemies;

internal sealed class EnemyAudioQueue
{
    private readonly GameplayAudioRequests _requests;

    internal EnemyAudioQueue(GameplayAudioRequests requests) => _requests = Ensure.NotNull(requests);
}
