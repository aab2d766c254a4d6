using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.SporeSpawn;

[State]
public sealed partial record SporeSpawnCeilingChange(SporeSpawnCeilingMutation Mutation) : EnemyPassEvent;
