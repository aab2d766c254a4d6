/*
 * Turns each music call into a GameplayMusicRequest case and passes it to the music queue given at
 * construction, while the sound queue goes to the base class.
 */
namespace SuperMetroid.Core.Audio;

internal sealed partial class GameplayAudioRequests : GameplaySoundRequests
{
    internal readonly IGameplayMusicQueue music;

    internal GameplayAudioRequests(IGameplaySoundQueue sounds, IGameplayMusicQueue music)
        : base(sounds)
    {
        this.music = Ensure.NotNull(music);
    }

    internal void ScheduleMusic(DelayedMusicRequest request)
    {
        QueueMusic(new GameplayMusicRequest.Scheduled(request));
    }

    internal void QueuePermanentItemFanfare()
    {
        QueueMusic(new GameplayMusicRequest.PermanentItemFanfare());
    }

    /// <summary>
    /// Both entry points above go through here into the same queue.
    /// </summary>
    private void QueueMusic(GameplayMusicRequest request)
    {
        music.QueueMusic(request);
    }
}
