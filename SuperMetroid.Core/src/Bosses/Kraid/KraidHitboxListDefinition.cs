using System.Collections.Immutable;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>
/// One Kraid rectangle-list fact: the reaction every rectangle in it makes when
/// the player touches it, and the rectangles.
/// </summary>
internal readonly partial record struct KraidHitboxListDefinition(
    EnemyReaction Touch,
    ImmutableArray<EnemyHitboxRectangle> Rectangles);
