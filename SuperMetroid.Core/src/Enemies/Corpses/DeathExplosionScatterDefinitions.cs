/*
 * Stores a fixed table of ten signed room-pixel offsets, published as StateGraph catalog entry 0.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Corpses;

[StateGraphCatalog]
internal static partial class DeathExplosionScatterDefinitions
{
    [StateGraphCatalog(0)] internal static readonly Offset16<RoomPixels>[] Offsets =
    [
        new(-20, 20), new(16, -30), new(30, -3), new(14, -13), new(-2, 18),
        new(-2, -32), new(-31, 8), new(-4, -10), new(19, 19), new(-24, -24),
    ];
}
