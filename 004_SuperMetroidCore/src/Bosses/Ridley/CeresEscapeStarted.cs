using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.Ridley;

/// <summary>
/// Public combat event published when Ridley begins the Ceres escape.
/// </summary>
public sealed record CeresEscapeStarted : EnemyPassEvent;
