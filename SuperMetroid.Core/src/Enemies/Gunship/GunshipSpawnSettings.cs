namespace SuperMetroid.Core.Enemies.Gunship;

internal sealed partial record GunshipSpawnSettings(
    GunshipBottomPiece Part) : EnemySpawnSettings;
