/*
 * Sets up and tracks the one hand object for a bomb statue room. Setup either deletes the place,
 * when the area Torizo is already recorded as defeated, or turns it into a new hand object that is
 * given this instance. The place and the hand are kept together so that HandRemains can report
 * whether that exact hand is still live. The hand calls back here to check Samus's bombs, to throw
 * statue fragments, and to queue the awakening music.
 */
namespace SuperMetroid.Core.Bosses.Torizo;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>Chozo hand object guarding the bomb statue.</summary>
internal sealed partial class BombTorizoHandObjects : IStateGraphNode
{
    private readonly IRoomSamusAccess _samus;
    private BombTorizoHandObject? _hand;
    private RoomObjectPlace? _handPlace;
    private readonly RoomObjectSoundQueue _sounds;

    internal BombTorizoHandObjects(IRoomSamusAccess samus, RoomObjectSoundQueue sounds)
    {
        _samus = samus;
        _sounds = Ensure.NotNull(sounds);
    }

    /// <summary>
    /// True only while the stored place is active and still holds the very hand made in setup;
    /// false before setup, after a defeated-boss deletion, or once the place has become another
    /// behaviour.
    /// </summary>
    public bool HandRemains =>
        _handPlace is { Active: true } activeHandPlace &&
        ReferenceEquals(activeHandPlace.Behaviour, _hand);

    internal void SetupBombTorizoHand(
        RoomObjectPlace place,
        IDefeatedBossesReader bosses,
        IBombTorizoStatueFragmentSpawner fragments)
    {
        Ensure.NotNull(place); Ensure.NotNull(bosses);
        // Deleting returns before _hand and _handPlace are set, so HandRemains stays false for
        // this room.
        if (bosses.IsDefeated(DefeatedBosses.AreaTorizo)) { place.Delete(); return; }
        var created = new BombTorizoHandObject(this, fragments);
        place.Become(created);
        _hand = created;
        _handPlace = place;
    }

    internal bool SamusHasBombs()
    {
        return _samus.Current.CollectedItems.HasAny(SamusEquipmentFlags.Bombs);
    }

    internal static void ThrowFragment(
        RoomObjectPlace place,
        BombTorizoStatueFragment fragment,
        RoomObjectStepOutcome outcome,
        IBombTorizoStatueFragmentSpawner spawner)
    {
        // The fragment is not spawned here; a projectile request built from the place's block is
        // handed to the step outcome, which carries it onward.
        Ensure.NotNull(outcome).Threw(new BombTorizoStatueProjectileRequest(
            fragment, Ensure.NotNull(place).Block, spawner));
    }

    internal void QueueMusic()
    {
        _sounds.ScheduleMusic(new DelayedMusicRequest(
            MusicRequest.SelectTrack(MusicTrack.TorizoAwakening),
            MusicQueueDelay.Shortest));
    }
}
