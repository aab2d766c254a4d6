using System.Collections.Immutable;

namespace SuperMetroid.Core.Enemies.Sparks;

/// <summary>
/// The elementary closed motion available to sparks: the path segment and its active action.
/// </summary>
internal readonly partial record struct SparkMovementDefinition(
    SparkSegment Animation,
    SparkAction Action
);

/// <summary>Intrinsic facts about each movement definition.</summary>
internal static partial class SparkMovementDefinitions
{
    /// <summary>
    /// Shares the Active segment with Intermittent. Only the action tells the two apart.
    /// </summary>
    internal static readonly SparkMovementDefinition AlwaysActive = new(
        SparkSegment.Active,
        SparkAction.AlwaysActive);

    internal static readonly SparkMovementDefinition Intermittent = new(
        SparkSegment.Active,
        SparkAction.IntermittentActive);

    /// <summary>
    /// The only definition with its own segment, paired with the falling-sparks action.
    /// </summary>
    internal static readonly SparkMovementDefinition Emitter = new(
        SparkSegment.Emitter,
        SparkAction.EmitFallingSparks);
}
