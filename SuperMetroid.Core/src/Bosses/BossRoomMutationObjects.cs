/*
 * Builds the room object sets for seven boss areas from one place list and exposes each set as a
 * property. The record beside it pairs an enemy presentation with a boss artwork binding.
 */
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Bosses.Artwork;
using SuperMetroid.Core.Bosses.Botwoon;
using SuperMetroid.Core.Bosses.Crocomire;
using SuperMetroid.Core.Bosses.Kraid;
using SuperMetroid.Core.Bosses.MotherBrain;
using SuperMetroid.Core.Bosses.Phantoon;
using SuperMetroid.Core.Bosses.SporeSpawn;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses;

[StateGraph]
internal sealed partial record BossPresentation(
    EnemyPresentation Surfaces,
    BossArtworkBinding Artwork);

[StateGraph]
internal sealed partial class BossRoomMutationObjects
{
    /// <summary>
    /// Each of the seven sets is handed the same place list reference, so they all build from one
    /// shared source.
    /// </summary>
    internal BossRoomMutationObjects(RoomObjectPlaceList places)
    {
        BotwoonWall = new(places);
        SporeSpawnCeiling = new(places);
        KraidRoom = new(places);
        CrocomireArena = new(places);
        BabyMetroidWall = new(places);
        MotherBrainRoom = new(places);
        PhantoonDoor = new(places);
    }

    /// <summary>
    /// The properties are get-only, so each set is fixed once the constructor runs and every access
    /// returns that same instance.
    /// </summary>
    internal BotwoonWallObjects BotwoonWall { get; }
    internal SporeSpawnCeilingObjects SporeSpawnCeiling { get; }
    internal KraidRoomObjects KraidRoom { get; }
    internal CrocomireArenaObjects CrocomireArena { get; }
    internal BabyMetroidWallObjects BabyMetroidWall { get; }
    internal MotherBrainRoomObjects MotherBrainRoom { get; }
    internal PhantoonDoorObjects PhantoonDoor { get; }
}
