namespace SuperMetroid.Core.Enemies;

/// <summary>
/// Named by the state-graph registration lists only; no file gives it members.
/// </summary>
internal static partial class EnemyWaitDefinitions
{
}
