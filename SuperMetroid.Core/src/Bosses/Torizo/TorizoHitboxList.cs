namespace SuperMetroid.Core.Bosses.Torizo;

using SuperMetroid.Core.Enemies;

/// <summary>The hitboxes of one pose.</summary>
internal sealed partial class TorizoHitboxList : IStateGraphNode
{
    /// <summary>Creates a hitbox list.</summary>
    internal TorizoHitboxList(params EnemyCollisionHitbox[] rectangles) => Rectangles = Ensure.NotNull(rectangles);

    /// <summary>The rectangles.</summary>
    internal IReadOnlyList<EnemyCollisionHitbox> Rectangles { get; }
}
