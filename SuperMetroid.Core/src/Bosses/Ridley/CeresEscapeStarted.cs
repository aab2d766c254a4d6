using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.Ridley;

/// <summary>
/// Public combat event published when Ridley begins the Ceres escape.
/// </summary>
public sealed partial record CeresEscapeStarted : EnemyPassEvent;
