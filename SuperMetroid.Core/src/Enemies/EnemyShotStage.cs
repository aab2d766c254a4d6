namespace SuperMetroid.Core.Enemies;

/// <summary>
/// One stage of an enemy's own shot reaction. True means the stage handled the shot, so the stages
/// after it and the common handling do not run.
/// </summary>
internal delegate bool EnemyShotStage(in EnemyShotContext context);
