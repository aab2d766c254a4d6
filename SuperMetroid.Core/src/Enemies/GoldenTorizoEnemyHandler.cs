/*
 * A sealed handler that declares no members, so EnemyAiHandlerBase supplies all its behaviour.
 */
using SuperMetroid.Core.Bosses;
using SuperMetroid.Core.Physics;
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.Enemies;

public sealed class GoldenTorizoEnemyHandler : EnemyAiHandlerBase
{
}
