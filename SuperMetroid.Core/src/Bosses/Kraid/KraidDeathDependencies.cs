using System.Collections.Immutable;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Rooms.Scrolling;

namespace SuperMetroid.Core.Bosses.Kraid;

// Forward dependency input for the Kraid RoomState::Run32 death transition.
// The original transition binds cleanup/drop/pass services and active Kraid body
// parts before asking the room-state generator for the next post-death behaviour.
internal sealed partial record KraidDeathDependencies
{
    /// <summary>
    /// Every service is required, so an initializer that omits one does not compile. Being a
    /// record, two instances are equal when all nine properties compare equal pairwise.
    /// </summary>
    required public EnemyPassEvents PassEvents { get; init; }
    required public EnemyRoomBinding Room { get; init; }
    required public RoomEarthquake Earthquake { get; init; }
    required public EnemyPresentation Presentation { get; init; }
    required public EnemyDeathsAndDrops DeathsAndDrops { get; init; }
    required public RoomCameraDistance CameraDistance { get; init; }
    required public KraidEncounterAccess Access { get; init; }
    required public KraidBackground Background { get; init; }
    required public KraidHead Head { get; init; }
}
