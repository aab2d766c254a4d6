namespace SuperMetroid.Core.Enemies;

/// <summary>
/// One enemy collision box, carrying its own touch and shot reactions.
/// </summary>
internal readonly partial record struct EnemyCollisionHitbox(
    int Left,
    int Top,
    int Right,
    int Bottom,
    EnemyReaction Touch,
    EnemyReaction Shot);
