namespace SuperMetroid.Core.Enemies;

/// <summary>
/// Named by the state-graph registration lists only; no file names a member.
/// </summary>
public enum EnemyIceResponse
{
}
