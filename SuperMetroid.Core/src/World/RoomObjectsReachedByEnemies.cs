using SuperMetroid.Core.Bosses.MotherBrain;
using SuperMetroid.Core.Bosses.Torizo;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.World
{
    /// <summary>
    /// Owns the mutable room-object state touched by enemy geometry and laser checks.
    /// </summary>
    internal sealed partial class RoomObjectsReachedByEnemies
    {
        /// <summary>
        /// Creates the set that belongs to one world.
        /// </summary>
        /// <param name="samus">Samus access for boss reactions.</param>
        /// <param name="bosses">Boss defeat state for boss reactions.</param>
        /// <param name="events">Story event state for boss reactions.</param>
        /// <param name="audioRequests">Gameplay sound requests produced by room objects.</param>
        internal RoomObjectsReachedByEnemies(
            IRoomSamusAccess samus,
            Progression.IDefeatedBossesReader bosses,
            Progression.IStoryEvents events,
            SuperMetroid.Core.Audio.GameplayAudioRequests audioRequests)
        {
            // Must exist before BreakableTerrain, which is handed this same instance. The terrain
            // scan and the Places property then always see one shared list, not separate copies.
            Places = new RoomObjectPlaceList();
            // Built before both boss objects, which receive this same queue. Their sounds and
            // anything queued through Sounds therefore share one queue feeding audioRequests.
            // Moving this line below them would pass null.
            Sounds = new RoomObjectSoundQueue(audioRequests);
            BreakableTerrain = new EnemyBreakableTerrainObjects(Places);
            BombTorizoHand = new BombTorizoHandObjects(samus, Sounds);
            MotherBrainGlass = new MotherBrainGlassObjects(bosses, events, Sounds);
        }

        /// <summary>
        /// Gets the room-local places reachable by enemies.
        /// </summary>
        internal RoomObjectPlaceList Places { get; }
        /// <summary>
        /// Gets the deferred real-time room-object sounds.
        /// </summary>
        internal RoomObjectSoundQueue Sounds { get; }
        /// <summary>
        /// Gets the enemy-driven breakable-terrain scan.
        /// </summary>
        internal EnemyBreakableTerrainObjects BreakableTerrain { get; }
        /// <summary>
        /// Gets the Bomb Torizo hand object.
        /// </summary>
        internal BombTorizoHandObjects BombTorizoHand { get; }
        /// <summary>
        /// Gets the Mother Brain glass object.
        /// </summary>
        internal MotherBrainGlassObjects MotherBrainGlass { get; }
    }
}
