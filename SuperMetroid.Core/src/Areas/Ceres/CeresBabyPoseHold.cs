namespace SuperMetroid.Core.Areas.Ceres;

/// <summary>
/// A Ceres Baby pose held for a number of frames; a node of the state graph.
/// </summary>
internal readonly partial record struct CeresBabyPoseHold(
    CeresBabyPose Pose,
    int           Duration)
    : IStateGraphNode;
