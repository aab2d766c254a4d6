using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// Mother Brain's brain: the animation of its head segments and the frame it shows.
/// </summary>
internal sealed partial record MotherBrainBrainPlayback(
    AnimationPlayback<MotherBrainHeadSegment> Animation,
    EnemyFrameId Shown);
