/*
 * Tracks how far the tube collapse has gone: the current drop in the shared Drops list, or null,
 * plus that drop's stage.
 */
namespace SuperMetroid.Core.Bosses.MotherBrain;

internal readonly partial record struct MotherBrainTubeCollapseProgress(
    ListStep<MotherBrainTubeDrop>? Tube,
    MotherBrainTubeDropStage Stage)
{
    /// <summary>
    /// Recomputed on each read from the head of Drops, the bottom-left tube.
    /// </summary>
    internal static ListStep<MotherBrainTubeDrop> FirstTube => ListStep<MotherBrainTubeDrop>.FirstOf(MotherBrainTubeCollapseDefinitions.Drops);

    /// <summary>
    /// A collapse begins with its first drop still standing.
    /// </summary>
    internal static MotherBrainTubeCollapseProgress Start => new(FirstTube, MotherBrainTubeDropStage.Standing);
}
