namespace SuperMetroid.Core.Enemies.PipeBugs;

/// <summary>Brinstar pipe-bug family setup value.</summary>
internal sealed record BrinstarPipeBugSpawnSettings(
    BrinstarPipeBugKind Kind
) : EnemySpawnSettings;
