using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Fx;

namespace SuperMetroid.Core.Bosses.MotherBrain
{
    /// <summary>
    /// Shared services handed to Mother Brain's projectiles: the room binding, the shared
    /// enemy-projectile engine, the room's earthquake, the room's enemy deaths & drops board,
    /// the encounter, and the room-actor host.
    /// </summary>
    internal sealed partial record MotherBrainProjectileDependencies : IStateGraphNode
    {
        /// <summary>
        /// All six members are required, so no instance can be built without setting each one. As a
        /// record, two instances compare equal when every member does.
        /// </summary>
        public required EnemyRoomBinding Room { get; init; }
        public required EnemyProjectileEngine Projectiles { get; init; }
        public required RoomEarthquake Earthquake { get; init; }
        public required EnemyDeathsAndDrops DeathsAndDrops { get; init; }
        public required MotherBrainEncounter Encounter { get; init; }
        public required IMotherBrainRoomActors RoomActors { get; init; }
    }
}
