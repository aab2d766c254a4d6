namespace SuperMetroid.Core.Enemies.Sparks;

/// <summary>
/// Raised by the spark animation. Kind selects the contact change that SparkBehavior applies.
/// </summary>
internal readonly partial record struct SparkCue(SparkCueKind Kind);
