/*
 * Provides the two species reactions for work robots, one for touch and one for shot.
 */
namespace SuperMetroid.Core.Enemies.WorkRobots;

internal static partial class WorkRobotReactions
{
  internal static EnemyReaction Touch { get; } = EnemyReaction.OfSpecies("WorkRobot.Touch");

  internal static EnemyReaction Shot { get; } = EnemyReaction.OfSpecies("WorkRobot.Shot");
}
