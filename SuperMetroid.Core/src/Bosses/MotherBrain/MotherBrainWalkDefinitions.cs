/*
 * Maps each of five walk speeds to a gait that pairs a forward and a backward body animation
 * segment. The walk helpers read this map when they start a step.
 */
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal static partial class MotherBrainWalkDefinitions
{
    /// <summary>
    /// The table is built once, on first use of the class. Any speed without an entry has no gait
    /// here.
    /// </summary>
    internal static IdentityTable<MotherBrainWalkSpeed, MotherBrainWalkGait> Gaits { get; } =
        new IdentityTable<MotherBrainWalkSpeed, MotherBrainWalkGait>(
            new Dictionary<MotherBrainWalkSpeed, MotherBrainWalkGait>
            {
                [MotherBrainWalkSpeed.ReallyFast] = new(
                    MotherBrainBodySegment.WalkForwardReallyFast,
                    MotherBrainBodySegment.WalkBackwardReallyFast),
                [MotherBrainWalkSpeed.Fast] = new(
                    MotherBrainBodySegment.WalkForwardFast,
                    MotherBrainBodySegment.WalkBackwardFast),
                [MotherBrainWalkSpeed.Medium] = new(
                    MotherBrainBodySegment.WalkForwardMedium,
                    MotherBrainBodySegment.WalkBackwardMedium),
                [MotherBrainWalkSpeed.Slow] = new(
                    MotherBrainBodySegment.WalkForwardSlow,
                    MotherBrainBodySegment.WalkBackwardSlow),
                [MotherBrainWalkSpeed.ReallySlow] = new(
                    MotherBrainBodySegment.WalkForwardReallySlow,
                    MotherBrainBodySegment.WalkBackwardReallySlow)
            });
}
