using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.SporeSpawn;

[StateGraph]
public sealed partial record SporeSpawnCeilingChange(SporeSpawnCeilingMutation Mutation) : EnemyPassEvent;
