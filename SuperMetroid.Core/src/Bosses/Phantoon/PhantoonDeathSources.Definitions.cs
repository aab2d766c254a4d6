/*
 * Declares inputs for Phantoon's death sequence: a record bundling the engine services it draws
 * on, and a value record giving one explosion's room-pixel offset, dust animation type and delay.
 */
using System.Collections.Immutable;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Phantoon;

internal sealed partial record PhantoonDeathDependencies : IStateGraphNode
{
    /// <summary>
    /// Each of these nine properties is required, so an object initializer must set all of them
    /// before the record can be created.
    /// </summary>
    public required EnemyRoomBinding Room { get; init; }
    public required EnemyProjectileEngine Projectiles { get; init; }
    public required EnemyPresentation Presentation { get; init; }
    public required EnemyFrameContext FrameContext { get; init; }
    public required EnemyDeathsAndDrops DeathsAndDrops { get; init; }
    public required PhantoonPresentation PhantoonPresentation { get; init; }
    public required PhantoonPatterns Patterns { get; init; }
    public required EnemyAudioQueue Audio { get; init; }
    public required EnemyPassEvents PassEvents { get; init; }
}

public readonly partial record struct PhantoonDeathExplosionDefinition(
    Offset16<RoomPixels> Offset,
    DustExplosionAnimation Type,
    int Delay) : IStateGraphNode;
