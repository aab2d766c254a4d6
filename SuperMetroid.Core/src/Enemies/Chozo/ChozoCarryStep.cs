using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Chozo;

/// <summary>
/// Input for one animation step: which way the statue faces and which pose it shows.
/// </summary>
public readonly partial record struct ChozoCarryStep(
    HorizontalDirection Facing,
    ChozoCarryPose Pose
);
