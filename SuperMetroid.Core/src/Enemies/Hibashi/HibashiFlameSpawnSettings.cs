namespace SuperMetroid.Core.Enemies.Hibashi;

/// <summary>
/// Sealed record: equality covers InactiveTime plus the inherited base members.
/// </summary>
[StateGraph]
internal sealed partial record HibashiFlameSpawnSettings(int InactiveTime) : HibashiSpawnSettings;
