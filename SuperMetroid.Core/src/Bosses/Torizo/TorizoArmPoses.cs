namespace SuperMetroid.Core.Bosses.Torizo;

using SuperMetroid.Core;
using SuperMetroid.Core.Enemies.Artwork;

// TorizoArmPoses.cs -- the five arm positions a sonic boom throw passes
// through: one rest pose, three raising poses, one overhead hold.
internal sealed partial record TorizoArmPoses(
    EnemyFrameId Down,
    EnemyFrameId Lifting,
    EnemyFrameId Level,
    EnemyFrameId Raised,
    EnemyFrameId Overhead) : IStateGraphNode;
