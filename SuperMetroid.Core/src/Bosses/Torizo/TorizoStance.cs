using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Bosses.Torizo;

internal sealed partial record TorizoStance(
    EnemyFrameId HeadLowered,
    EnemyFrameId HeadRaised,
    EnemyFrameId MouthOpening,
    EnemyFrameId ArmThrust,
    EnemyFrameId ArmRaised,
    EnemyFrameId ArmDrawnBack,
    TorizoArmPoses NearArm,
    TorizoArmPoses FarArm) : IStateGraphNode;
