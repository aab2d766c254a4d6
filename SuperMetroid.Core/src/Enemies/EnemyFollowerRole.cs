/*
 * Marks an enemy as Leader or Follower; Follower is the zero default.
 */
namespace SuperMetroid.Core.Enemies;

public enum EnemyFollowerRole
{
    Follower,
    Leader
}
