using System.Collections.Immutable;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>
/// One collision part of the boss: hitboxes shifted by Offset.
/// </summary>
internal readonly partial record struct KraidCollisionComponent(
    Offset16<RoomPixels> Offset,
    ImmutableArray<EnemyCollisionHitbox> Hitboxes);
