/*
 * Gives Tourian's room code a fixed set of names for the enemy definition ids it loads; each
 * property returns the same EnemyDefinitionId on every call and keeps no state.
 */
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
/// The enemy definitions Tourian's graphics sets load, under the names its rooms know them by.
/// </summary>
internal static class SpecimenEnemyDefinitions
{
    internal static EnemyDefinitionId Metroid => EnemyDefinitionId.Metroid;
    /// <summary>
    /// This name and DustTorizo, BigBoy, Kihunter, BlueHopper and Cannon below differ from the ids
    /// they return, so look up the id on the right, not the alias, to find the definition.
    /// </summary>
    internal static EnemyDefinitionId RinkaIdle => EnemyDefinitionId.Rinka;
    internal static EnemyDefinitionId Rio => EnemyDefinitionId.Rio;
    internal static EnemyDefinitionId Sciser => EnemyDefinitionId.Sciser;
    internal static EnemyDefinitionId Kago => EnemyDefinitionId.Kago;
    internal static EnemyDefinitionId Boyon => EnemyDefinitionId.Boyon;
    internal static EnemyDefinitionId DustTorizo => EnemyDefinitionId.CorpseTorizo;
    internal static EnemyDefinitionId BigBoy => EnemyDefinitionId.BabyMetroid;
    internal static EnemyDefinitionId Kihunter => EnemyDefinitionId.KihunterGreen;
    internal static EnemyDefinitionId BlueHopper => EnemyDefinitionId.SideHopperBlue;
    internal static EnemyDefinitionId MotherBrain => EnemyDefinitionId.MotherBrain;
    internal static EnemyDefinitionId Cannon => EnemyDefinitionId.MotherBrainTubes;
}
