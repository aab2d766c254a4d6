/*
 * Extension methods that let Ridley code queue its death explosion sound and its music on an enemy
 * audio queue, each with a fixed priority or delay.
 */
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.Ridley;

internal static partial class RidleyAudioRequests
{
    internal static void RequestRidleyDeathExplosionSound(this EnemyAudioQueue audio)
    {
        audio.QueueEnemySound(
            RidleySoundDefinitions.DeathExplosion,
            SoundRequestPriority.Low);
    }

    internal static void RequestRidleyMusic(
        this EnemyAudioQueue audio,
        MusicRequest request)
    {
        // Every Ridley music request gets the same shortest delay, so callers cannot choose a
        // different one.
        audio.QueueEnemyMusic(
            new DelayedMusicRequest(
                request,
                MusicQueueDelay.Shortest));
    }
}
