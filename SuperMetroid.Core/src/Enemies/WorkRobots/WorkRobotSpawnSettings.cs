namespace SuperMetroid.Core.Enemies.WorkRobots;

internal sealed partial record WorkRobotSpawnSettings(WorkRobotSegment Pose);
