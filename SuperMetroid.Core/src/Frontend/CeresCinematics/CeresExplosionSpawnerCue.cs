namespace SuperMetroid.Core.Frontend.CeresCinematics;

/// <summary>
/// What the explosion spawner's animation raises: the initial wave, each repeating blast, then the
/// final wave.
/// </summary>
public enum CeresExplosionSpawnerCue
{
    SpawnInitialWave,
    SpawnRepeatingBlast,
    SpawnFinalWave,
}
