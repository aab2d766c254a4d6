namespace SuperMetroid.Core.Enemies.PipeBugs;

/// <summary>Brinstar pipe-bug family setup value.</summary>
internal sealed partial record BrinstarPipeBugSpawnSettings(
    BrinstarPipeBugKind Kind
) : EnemySpawnSettings;
