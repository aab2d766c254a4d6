using System.Runtime.CompilerServices;
using SuperMetroid.Core.NewCode.State;

namespace SuperMetroid.Core.Enemies;

/// <summary>Forwards <see cref="EnemyFollowerRole"/>.</summary>
[StateGraphType]
internal sealed partial record EnemyFollowerSpawnSettings(EnemyFollowerRole Role) : EnemySpawnSettings();
