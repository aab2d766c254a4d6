using System.Diagnostics.CodeAnalysis;

using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Ridley;

/// <summary>
/// Body-against-Samus contact: the facing, the leg rectangles and the head rectangles.
/// </summary>
internal sealed partial record RidleySideBodyCollision(
    HorizontalDirection Facing,
    EnemyHitboxRectangle[] Legs,
    EnemyHitboxRectangle[] Head);
