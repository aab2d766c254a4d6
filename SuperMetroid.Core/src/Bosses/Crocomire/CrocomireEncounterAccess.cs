/*
 * Gives Crocomire's encounter code a narrow gateway to the enemy pass's shared services: queued
 * sound and music, arena change events, the room's random stream, a session value and dust
 * projectiles. It holds only the references passed to its constructor, while the static
 * body-animation helper acts directly on the given enemy state.
 */
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Crocomire;

[StateGraph]
internal sealed partial class CrocomireEncounterAccess : IStateGraphNode
{
    internal CrocomireEncounterAccess(
        EnemyPassEvents passEvents,
        EnemyRoomBinding room,
        EnemyProjectileEngine projectiles,
        EnemyAudioQueue audio)
    {
        _passEvents = passEvents;
        _room = room;
        _projectiles = projectiles;
        _audio = audio;
    }

    private readonly EnemyPassEvents _passEvents;
    private readonly EnemyRoomBinding _room;
    private readonly EnemyProjectileEngine _projectiles;
    private readonly EnemyAudioQueue _audio;

    internal void RequestCrocomireSound(SoundEffectId sound) =>
        _audio.QueueEnemySound(sound, SoundRequestPriority.Normal);

    internal void RequestCrocomireMusic(MusicRequest request, MusicQueueDelay delay) =>
        _audio.QueueEnemyMusic(new DelayedMusicRequest(request, delay));

    /// <summary>
    /// Replaces any playback in progress with a fresh one over the sequence that begins at the
    /// given animation.
    /// </summary>
    internal static void StartCrocomireBodyAnimation(CrocomireEnemyState state, CrocomireBodyAnimation animation) =>
        state.BodyPlayback = EnemyAnimationPlayback.Start(state.Body, CrocomireBodyAnimations.StartingWith(animation));

    /// <summary>
    /// Arena edits are published as pass events carrying a spawn request for one block, rather than
    /// changing the room here.
    /// </summary>
    internal void PublishCrocomireObject(Position16<RoomBlocks> block, CrocomireArenaMutation mutation) =>
        _passEvents.Publish(new CrocomireArenaChange(new RoomObjectSpawnRequest<CrocomireArenaMutation>(block, mutation)));

    internal int ReadCrocomireRandom() => _room.Random.Read();

    internal CrocomireLastShotGradient LastShotGradient =>
        _room.Session.BossOverreads.CrocomireLastShotGradient;

    internal void SpawnCrocomireDust(CrocomireEnemyState state, int xOffset)
    {
        // Each dust cloud takes one random value, used only to jitter X.
        int draw = ReadCrocomireRandom();
        // X is body centre plus offset plus jitter; Y is centre plus vertical radius, less
        // DustAboveBodyBottom.
        _projectiles.SpawnDustOrExplosion(
            new Position16<RoomPixels>(
                state.Body.Position.X.Whole + xOffset + CrocomireRandomDefinitions.DustJitter.Of(draw),
                state.Body.Position.Y.Whole + state.Body.Radius.Y - CrocomireFightDefinitions.DustAboveBodyBottom),
            DustExplosionAnimation.BigDustCloud);
    }
}
