/*
 * Holds an enemy's spawn settings: orbit speed, radius, sweep direction and wait time.
 */
namespace SuperMetroid.Core.Enemies.Nuclear;

internal sealed partial record NuclearWaffleSpawnSettings(
    Spatial.AngularSpeed AngularSpeed,
    int OrbitRadius,
    NuclearWaffleSweepDirection Direction,
    int WaitTime)
    : EnemySpawnSettings
{
    /// <summary>
    /// Recomputed from Direction on every access, rather than stored with the record.
    /// </summary>
    internal NuclearWaffleSweepDefinition Sweep => NuclearWaffleSweeps.Sweep(Direction);
}
