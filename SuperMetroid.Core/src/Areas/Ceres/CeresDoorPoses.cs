using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Areas.Ceres;

internal sealed partial record CeresDoorPoses(EnemyFrameId Open, EnemyFrameId ThreeQuartersOpen, EnemyFrameId HalfOpen, EnemyFrameId QuarterOpen, EnemyFrameId Closed) : IStateGraphNode;
