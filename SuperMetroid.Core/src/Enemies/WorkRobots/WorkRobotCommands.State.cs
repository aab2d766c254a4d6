namespace SuperMetroid.Core.Enemies.WorkRobots;
using SuperMetroid.Core.Spatial;

internal sealed partial record WorkRobotMoveStep : IStateGraphNode;

internal static partial class WorkRobotMoveStepDefinitions;

internal static partial class WorkRobotReactions;
