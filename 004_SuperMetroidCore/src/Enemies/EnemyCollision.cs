namespace SuperMetroid.Core.Enemies;

internal sealed class EnemyCollision
{
    internal EnemyCollision(EnemyCollisionDependencies dependencies)
    {
    }
}
