using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.WorkRobots;

// The ledge-probe rule, as a snapshot record.
internal sealed partial record WorkRobotLedgeWatch(
    HorizontalDirection ProbeSide,       // the side whose descending probe looks for the edge
    WorkRobotSegment FallAnimation,      // the airborne segment a missed probe starts
    HorizontalDirection FallFacing);     // the facing the enemy keeps on the way down
