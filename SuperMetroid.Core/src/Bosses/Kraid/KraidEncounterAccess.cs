/*
 * Wraps a room binding and an enemy audio queue so Kraid code can queue sounds and music, read the
 * room's random source and reach one shared backdrop colour object. Two static helpers retire a
 * Kraid body part through one routine, differing only in whether Hidden is set together with
 * Deleted.
 */
using System;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.Kraid;

// Room-bound access used by the Kraid room-state and AI slices. It keeps shared
// I/O narrow: callers get sound/random/backdrop services but not ownership of
// Samus, RoomState, pass state, or I/O history.
internal sealed partial class KraidEncounterAccess
{
    private readonly EnemyRoomBinding _room;
    private readonly EnemyAudioQueue _audio;

    internal KraidEncounterAccess(EnemyRoomBinding room, EnemyAudioQueue audio)
    {
        _room = room;
        _audio = audio;
    }

    /// <summary>
    /// Created once per access instance, so every caller holding this access reads and changes the
    /// same backdrop colours.
    /// </summary>
    internal KraidBackdropColours Backdrop { get; } = new();

    internal void RequestKraidSound(SoundEffectId sound) =>
        _audio.QueueEnemySound(sound, SoundRequestPriority.Normal);

    /// <summary>
    /// Music goes through the delayed queue with the shortest delay, while sounds are queued at
    /// normal priority.
    /// </summary>
    internal void RequestKraidMusic(MusicRequest request) =>
        _audio.QueueEnemyMusic(new DelayedMusicRequest(request, MusicQueueDelay.Shortest));

    internal static void MarkKraidPartDead(RoomEnemyPlace place) =>
        RetireKraidPart(place, EnemyPresence.Hidden | EnemyPresence.Deleted);

    internal int ReadKraidRandomNumber() => _room.Random.Read();

    internal static void DeleteKraidPart(RoomEnemyPlace place) =>
        RetireKraidPart(place, EnemyPresence.Deleted);

    /// <summary>
    /// Clears off-screen processing and animation on the part as well as changing its contact and
    /// presence, so a retired part no longer updates.
    /// </summary>
    private static void RetireKraidPart(RoomEnemyPlace place, EnemyPresence presence)
    {
        place.Contact = place.Contact
            .Replace(
                EnemyContact.IgnoresSamus | EnemyContact.SolidToSamus,
                EnemyContact.IgnoresSamus);
        place.Processing = place.Processing.Without(
            EnemyProcessing.OffScreen | EnemyProcessing.Animates);
        place.Presence = place.Presence.With(presence);
    }
}
