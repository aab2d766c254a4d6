namespace SuperMetroid.Core.Audio;

/// <summary>Where gameplay queues its music requests.</summary>
internal interface IGameplayMusicQueue
{
    void QueueMusic(GameplayMusicRequest request);
}
