/*
 * Groups the engines and Kraid parts that Kraid's rise works with into one record, so they can be
 * handed on as a single value. All eleven properties are required and init-only, so an object
 * initializer must set every one and none can be reassigned later; a changed set comes from a
 * with-expression.
 */
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Rooms.Scrolling;

namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>The engines and presentation parts Kraid's rise works with.</summary>
internal sealed partial record KraidRiseDependencies
{
    /// <summary>
    /// Leaving any required property unset fails at compile time in the object initializer rather
    /// than surfacing later as a null.
    /// </summary>
    public required EnemyPassEvents PassEvents { get; init; }
    public required EnemyRoomBinding Room { get; init; }
    public required EnemyProjectileEngine Projectiles { get; init; }
    public required RoomEarthquake Earthquake { get; init; }
    public required EnemyPlaces Places { get; init; }
    public required EnemyPresentation Presentation { get; init; }
    public required RoomCameraDistance CameraDistance { get; init; }
    public required KraidEncounterAccess Access { get; init; }

    /// <summary>Kraid's background.</summary>
    public required KraidBackground Background { get; init; }

    /// <summary>Kraid's body layer.</summary>
    public required KraidBodyLayer BodyLayer { get; init; }

    /// <summary>Kraid's head.</summary>
    public required KraidHead Head { get; init; }
}
