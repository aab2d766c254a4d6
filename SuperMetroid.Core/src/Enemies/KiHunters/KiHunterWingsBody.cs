namespace SuperMetroid.Core.Enemies.KiHunters;

/// <summary>
/// The body a wings part is tied to, with its room place and spawn settings.
/// </summary>
internal sealed partial record KiHunterWingsBody(
    RoomEnemyPlace Place,
    KiHunterSpawnSettings Settings);
