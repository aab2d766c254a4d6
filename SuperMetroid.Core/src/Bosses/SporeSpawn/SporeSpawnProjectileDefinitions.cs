/*
 * Holds the fixed layout data for the Spore Spawn fight: the stalk links above the body, the four
 * points where spores appear, the drop chances given to spores, and a table of small position
 * steps. Every member is static readonly and is built once, when the class is first used. The two
 * lists are exposed read-only, while Drift is a plain array.
 */
namespace SuperMetroid.Core.Bosses.SporeSpawn;

using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Spatial;

internal static partial class SporeSpawnProjectileDefinitions
{
    /// <summary>
    /// Links run from the longest upward offset to the shortest, 8 pixels apart: -0x40, -0x38,
    /// -0x30, -0x28 (-64 down to -40). Each is paired with a place, from three quarters down to the
    /// ceiling.
    /// </summary>
    internal static readonly IReadOnlyList<SporeSpawnStalkLinkDefinition> StalkSegments =
    [
        new(new Offset16<RoomPixels>(0, -0x40), SporeSpawnStalkPlace.ThreeQuarters),
        new(new Offset16<RoomPixels>(0, -0x38), SporeSpawnStalkPlace.Half),
        new(new Offset16<RoomPixels>(0, -0x30), SporeSpawnStalkPlace.Quarter),
        new(new Offset16<RoomPixels>(0, -0x28), SporeSpawnStalkPlace.Ceiling),
    ];

    /// <summary>
    /// All four share row 0x208 and sit 0x40 apart in X. The two at 0x20 and 0x60 face right and
    /// the two at 0xA0 and 0xE0 face left, so each faces toward x 0x80 between them.
    /// </summary>
    internal static readonly IReadOnlyList<SporeSpawnEmitter> Emitters =
    [
        new(new Position16<RoomPixels>(0x20, 0x208), HorizontalDirection.Right),
        new(new Position16<RoomPixels>(0x60, 0x208), HorizontalDirection.Right),
        new(new Position16<RoomPixels>(0xA0, 0x208), HorizontalDirection.Left),
        new(new Position16<RoomPixels>(0xE0, 0x208), HorizontalDirection.Left),
    ];

    /// <summary>
    /// The first four values sum to 255 and the last two are zero.
    /// </summary>
    internal static readonly EnemyDropChances SporeDropChances = new(10, 20, 200, 25, 0, 0);

    /// <summary>
    /// Entries up to the first (0, 0) never step left, and entries after it never step right; each
    /// half ends on a (0, 0) entry. Each .. spread inlines a run's elements in place, so the array
    /// stays one flat sequence.
    /// </summary>
    internal static readonly Offset16<RoomPixels>[] Drift =
    [
        new(0, 2),
        new(1, 0),
        new(0, 2),
        new(1, 0),
        new(0, 2),
        new(1, 0),
        new(0, 2),
        new(1, 0),
        new(0, 2),
        new(1, 0),
        new(1, 0),
        new(0, 2),
        new(1, 0),
        new(0, 2),
        new(1, 0),
        new(0, 2),
        new(1, 0),
        new(0, 2),
        new(1, 0),
        new(1, 0),
        new(0, 2),
        new(1, 0),
        new(0, 2),
        new(1, 0),
        new(1, 0),
        new(0, 2),
        new(1, 0),
        new(0, 2),
        new(1, 0),
        new(1, 0),
        new(0, 2),
        new(1, 0),
        new(1, 0),
        new(0, 2),
        new(1, 0),
        new(1, 0),
        new(0, 2),
        .. DefinitionRun.Repeated(new Offset16<RoomPixels>(1, 0), 3),
        new(0, 2),
        .. DefinitionRun.Repeated(new Offset16<RoomPixels>(1, 0), 3),
        new(0, 2),
        .. DefinitionRun.Repeated(new Offset16<RoomPixels>(1, 0), 12),
        new(0, -2),
        .. DefinitionRun.Repeated(new Offset16<RoomPixels>(1, 0), 6),
        new(0, -2),
        new(1, 0),
        new(1, 0),
        new(0, 0),
        .. DefinitionRun.Repeated(new Offset16<RoomPixels>(-1, 2), 3),
        new(-1, 0),
        new(0, 2),
        new(-1, 2),
        new(-1, 2),
        new(-1, 0),
        new(0, 2),
        new(-1, 2),
        new(-1, 0),
        new(0, 2),
        new(-1, 0),
        new(0, 2),
        new(-1, 0),
        new(0, 2),
        new(-1, 0),
        new(0, 2),
        new(-1, 0),
        new(-1, 2),
        new(-1, 2),
        new(-1, 0),
        new(0, 2),
        new(-1, 0),
        new(-1, 2),
        new(-1, 0),
        new(-1, 0),
        new(0, 2),
        new(-1, 0),
        new(-1, 0),
        new(0, 2),
        .. DefinitionRun.Repeated(new Offset16<RoomPixels>(-1, 0), 3),
        new(-1, 2),
        .. DefinitionRun.Repeated(new Offset16<RoomPixels>(-1, 0), 9),
        new(0, -2),
        .. DefinitionRun.Repeated(new Offset16<RoomPixels>(-1, 0), 3),
        new(-1, -2),
        .. DefinitionRun.Repeated(new Offset16<RoomPixels>(-1, 0), 3),
        new(0, -2),
        new(-1, 0),
        new(-1, 0),
        new(-1, -2),
        new(-1, 0),
        new(0, 0),
    ];
}
