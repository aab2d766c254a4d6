/*
 * A sealed handler with no members of its own; all its behaviour comes from EnemyAiHandlerBase.
 */
using SuperMetroid.Core.Bosses;
using SuperMetroid.Core.Physics;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies;

public sealed class GoldenTorizoOrbAiHandler : EnemyAiHandlerBase
{
}
