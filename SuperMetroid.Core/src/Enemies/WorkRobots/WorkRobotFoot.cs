#nullable enable

namespace SuperMetroid.Core.Enemies.WorkRobots;

using SuperMetroid.Core;
using SuperMetroid.Core.Enemies.Artwork;

/// <summary>The walking animation frames of one work robot foot.</summary>
internal sealed partial record WorkRobotFoot(
    EnemyFrameId LeanBack,
    EnemyFrameId EasingUp,
    EnemyFrameId Upright,
    EnemyFrameId EasingForward,
    EnemyFrameId LeanForward,
    EnemyFrameId Settling)
{
    /// <summary>The near foot of the left walker.</summary>
    internal static WorkRobotFoot LeftNear { get; } = new(
        EnemyFrameId.WorkRobotWalkingLeftNearFootLeanBack,
        EnemyFrameId.WorkRobotWalkingLeftNearFootEasingUp,
        EnemyFrameId.WorkRobotWalkingLeftNearFootUpright,
        EnemyFrameId.WorkRobotWalkingLeftNearFootEasingForward,
        EnemyFrameId.WorkRobotWalkingLeftNearFootLeanForward,
        EnemyFrameId.WorkRobotWalkingLeftNearFootSettling);

    /// <summary>The far foot of the left walker.</summary>
    internal static WorkRobotFoot LeftFar { get; } = new(
        EnemyFrameId.WorkRobotWalkingLeftFarFootLeanBack,
        EnemyFrameId.WorkRobotWalkingLeftFarFootEasingUp,
        EnemyFrameId.WorkRobotWalkingLeftFarFootUpright,
        EnemyFrameId.WorkRobotWalkingLeftFarFootEasingForward,
        EnemyFrameId.WorkRobotWalkingLeftFarFootLeanForward,
        EnemyFrameId.WorkRobotWalkingLeftFarFootSettling);

    /// <summary>The near foot of the right walker.</summary>
    internal static WorkRobotFoot RightNear { get; } = new(
        EnemyFrameId.WorkRobotWalkingRightNearFootLeanBack,
        EnemyFrameId.WorkRobotWalkingRightNearFootEasingUp,
        EnemyFrameId.WorkRobotWalkingRightNearFootUpright,
        EnemyFrameId.WorkRobotWalkingRightNearFootEasingForward,
        EnemyFrameId.WorkRobotWalkingRightNearFootLeanForward,
        EnemyFrameId.WorkRobotWalkingRightNearFootSettling);

    /// <summary>The far foot of the right walker.</summary>
    internal static WorkRobotFoot RightFar { get; } = new(
        EnemyFrameId.WorkRobotWalkingRightFarFootLeanBack,
        EnemyFrameId.WorkRobotWalkingRightFarFootEasingUp,
        EnemyFrameId.WorkRobotWalkingRightFarFootUpright,
        EnemyFrameId.WorkRobotWalkingRightFarFootEasingForward,
        EnemyFrameId.WorkRobotWalkingRightFarFootLeanForward,
        EnemyFrameId.WorkRobotWalkingRightFarFootSettling);
}
