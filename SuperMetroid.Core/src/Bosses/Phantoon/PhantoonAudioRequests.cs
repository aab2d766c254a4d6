/*
 * Extension methods through which Phantoon queues audio on EnemyAudioQueue: both sound requests go
 * at Normal priority, and music is wrapped in a DelayedMusicRequest.
 */
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.Phantoon;

/// <summary>
/// Sound and music requests made by Phantoon through the enemy audio queue.
/// </summary>
internal static partial class PhantoonAudioRequests
{
    internal static void RequestPhantoonMaterializationSound(
        this EnemyAudioQueue audio,
        SoundEffectId sound)
    {
        audio.QueueEnemySound(sound, SoundRequestPriority.Normal);
    }

    internal static void RequestPhantoonCombatSound(
        this EnemyAudioQueue audio,
        SoundEffectId sound)
    {
        audio.QueueEnemySound(sound, SoundRequestPriority.Normal);
    }

    /// <summary>
    /// Music always uses the shortest queue delay; callers choose only the request.
    /// </summary>
    internal static void RequestPhantoonMusic(
        this EnemyAudioQueue audio,
        MusicRequest request)
    {
        audio.QueueEnemyMusic(
            new DelayedMusicRequest(
                request,
                MusicQueueDelay.Shortest));
    }
}
