using System.Runtime.CompilerServices;

namespace SuperMetroid.Core.Enemies;

/// <summary>Forwards <see cref="EnemyFollowerRole"/>.</summary>
[StateGraph]
internal sealed partial record EnemyFollowerSpawnSettings(EnemyFollowerRole Role) : EnemySpawnSettings();
