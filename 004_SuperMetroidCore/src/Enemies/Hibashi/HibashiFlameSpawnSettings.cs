namespace SuperMetroid.Core.Enemies.Hibashi;

/// <summary>
/// Sealed record: equality covers InactiveTime plus the inherited base members.
/// </summary>
[GraphStateCaptured]
internal sealed record HibashiFlameSpawnSettings(int InactiveTime) : HibashiSpawnSettings;
