using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Enemies.Deaths;

/// <summary>The state of a death-and-drop projectile: an enemy's death explosion or the pickup it leaves.</summary>
internal abstract partial class EnemyDeathAndDropState : EnemyProjectileState, IStateGraphNode
{
}
