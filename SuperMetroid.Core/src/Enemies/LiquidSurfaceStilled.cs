namespace SuperMetroid.Core.Enemies;

/// <summary>
/// A liquid's surface ceased roiling.
/// </summary>
public sealed partial record LiquidSurfaceStilled : EnemyPassEvent
{
}
