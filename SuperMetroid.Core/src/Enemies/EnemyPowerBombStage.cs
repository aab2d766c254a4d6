namespace SuperMetroid.Core.Enemies;

/// <summary>One stage of an enemy's own power-bomb reaction.</summary>
internal delegate void EnemyPowerBombStage(EnemyPowerBombContext context);
