namespace SuperMetroid.Core.Enemies.Fireflea;

internal sealed partial record FirefleaSpawnSettings(FirefleaFlight Flight, int Radius) : EnemySpawnSettings;
