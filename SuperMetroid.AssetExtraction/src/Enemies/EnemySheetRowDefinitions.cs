/*
 * Gives enemy sheet row indexes as integer constants and three lookup tables keyed by enemy
 * definition id. The tables cover ids that have a spawn row, ids that draw in another enemy's row,
 * and ids tied to a fixed row. Many constants share a value, so several names point at the same
 * row: Ridley, Draygon, Gunship and MotherBrainBaby are all 7. The registration method records the
 * class name, the EnemyDefinitionId enum and the two map shapes these tables use.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.AssetExtraction.Enemies;

internal static partial class EnemySheetRowDefinitions
{
    /// <summary>
    /// Rows are plain ints rather than an enum, so duplicate values are allowed and compare equal.
    /// Seven names equal 7 and five names equal 2, and the code cannot tell them apart.
    /// </summary>
    internal const int Common = 0;
    internal const int EnemyProjectiles = 5;
    internal const int Beams = 6;
    internal const int MotherBrainBrain = 1;
    internal const int MotherBrainAttack = 2;
    internal const int MotherBrainBaby = 7;
    internal const int Ridley = 7;
    internal const int Draygon = 7;
    internal const int Gunship = 7;
    internal const int CrocomireTongue = 7;
    internal const int Rinka = 2;
    internal const int NinjaGoldWall = 7;
    internal const int CeresDoorActive = 7;
    internal const int CeresDoorInactive = 2;
    internal const int DrainedCorpses = 7;
    internal const int TourianStatueBody = 2;
    internal const int TourianStatueBase = 7;
    internal const int TourianStatueRidley = 1;
    internal const int ChozoAndTubeFirst = 1;
    /// <summary>
    /// SidehopperDrainFirstColour and GlowFirstColour are named as colours rather than rows, and no
    /// entry in the tables below uses either of them.
    /// </summary>
    internal const int SidehopperDrainFirstColour = 1;
    internal const int GlowFirstColour = 9;

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Registration goes on only when Begin returns true for this type.
        if (!__registry.Begin(typeof(EnemySheetRowDefinitions)))
            return;
        __registry.Name(typeof(EnemySheetRowDefinitions), new StateGraphName("SuperMetroid.AssetExtraction.Enemies.EnemySheetRowDefinitions", Array.Empty<Type>()));
        // EnemyDefinitionId is the key type of all three tables and also the value type of
        // DrawsInRowOf, so it is registered before the map shapes.
        __registry.Enum<EnemyDefinitionId>(new StateGraphName("SuperMetroid.Core.Enemies.EnemyDefinitionId", Array.Empty<Type>()), false);
        __registry.Map<EnemyDefinitionId, int>();
        __registry.Map<EnemyDefinitionId, EnemyDefinitionId>();
    }

    /// <summary>
    /// Only FakeKraid has a spawn row here, and it maps to Common, which is 0.
    /// </summary>
    internal static IReadOnlyDictionary<EnemyDefinitionId, int> SpawnRows { get; } =
        new Dictionary<EnemyDefinitionId, int>
        {
            [EnemyDefinitionId.FakeKraid] = Common,
        };

    /// <summary>
    /// Maps an id to another id whose row it uses, so the row comes from the target and not from a
    /// number in this table. For example, CactusSpikeL resolves to Cactus. Targets can differ
    /// within one family: RheeholdSporeBurst points at Rheehold, while RheeholdRadius points at
    /// RheeholdCore.
    /// </summary>
    internal static IReadOnlyDictionary<EnemyDefinitionId, EnemyDefinitionId> DrawsInRowOf { get; } =
        new Dictionary<EnemyDefinitionId, EnemyDefinitionId>
        {
            [EnemyDefinitionId.TorizoClaws] = EnemyDefinitionId.Torizo,
            [EnemyDefinitionId.TorizoStatueClaws] = EnemyDefinitionId.Torizo,
            [EnemyDefinitionId.TorizoStatueKneeling] = EnemyDefinitionId.Torizo,
            [EnemyDefinitionId.TorizoStatueDeorbitedChozo] = EnemyDefinitionId.Torizo,
            [EnemyDefinitionId.TorizoStatueWreckedChozo] = EnemyDefinitionId.Torizo,
            [EnemyDefinitionId.TorizoStatueGkIdle] = EnemyDefinitionId.Torizo,
            [EnemyDefinitionId.TorizoStatueGkEyeOpen] = EnemyDefinitionId.Torizo,
            [EnemyDefinitionId.MotherBrainDamaged] = EnemyDefinitionId.MotherBrain,
            [EnemyDefinitionId.RheeholdHiddenSpore] = EnemyDefinitionId.RheeholdSpore,
            [EnemyDefinitionId.RheeholdSporeBurst] = EnemyDefinitionId.Rheehold,
            [EnemyDefinitionId.RheeholdRadius] = EnemyDefinitionId.RheeholdCore,
            [EnemyDefinitionId.RheeholdDisappear] = EnemyDefinitionId.RheeholdAppear,
            [EnemyDefinitionId.CactusSpike] = EnemyDefinitionId.Cactus,
            [EnemyDefinitionId.CactusSpikeL] = EnemyDefinitionId.Cactus,
            [EnemyDefinitionId.CactusSpikeR] = EnemyDefinitionId.Cactus,
        };

    /// <summary>
    /// Maps ids straight to a row constant, and the names of key and constant need not match.
    /// MotherBrainBaby gets CeresDoorActive, which is 7. Tubes 1 to 5 get Common, which is 0, while
    /// MotherBrainTube6 gets ChozoAndTubeFirst, which is 1. Every Gold pirate and Tourian statue
    /// entry lands on row 7.
    /// </summary>
    internal static IReadOnlyDictionary<EnemyDefinitionId, int> FixedRows { get; } =
        new Dictionary<EnemyDefinitionId, int>
        {
            [EnemyDefinitionId.PirateGoldNinja] = NinjaGoldWall,
            [EnemyDefinitionId.PirateGoldWall] = NinjaGoldWall,
            [EnemyDefinitionId.PirateGoldWalking] = NinjaGoldWall,
            [EnemyDefinitionId.TourianStatue] = NinjaGoldWall,
            [EnemyDefinitionId.TourianStatue1] = NinjaGoldWall,
            [EnemyDefinitionId.TourianStatue2] = NinjaGoldWall,
            [EnemyDefinitionId.CeresDoor] = CeresDoorInactive,
            [EnemyDefinitionId.MotherBrainTube1] = Common,
            [EnemyDefinitionId.MotherBrainTube2] = Common,
            [EnemyDefinitionId.MotherBrainTube3] = Common,
            [EnemyDefinitionId.MotherBrainTube4] = Common,
            [EnemyDefinitionId.MotherBrainTube5] = Common,
            [EnemyDefinitionId.MotherBrainTube6] = ChozoAndTubeFirst,
            [EnemyDefinitionId.MotherBrainScale] = MotherBrainAttack,
            [EnemyDefinitionId.MotherBrainCockpit] = MotherBrainAttack,
            [EnemyDefinitionId.MotherBrainGreenFloor1] = MotherBrainBaby,
            [EnemyDefinitionId.MotherBrainGreenFloor2] = Common,
            [EnemyDefinitionId.MotherBrainOrangeFloor2] = MotherBrainBaby,
            [EnemyDefinitionId.MotherBrainOrangeFloor1] = MotherBrainBaby,
            [EnemyDefinitionId.MotherBrainBaby] = CeresDoorActive,
            [EnemyDefinitionId.MotherBrainBomb] = EnemyProjectiles,
            [EnemyDefinitionId.SporeSpawnStalk] = MotherBrainAttack,
            [EnemyDefinitionId.SandFallCeiling] = MotherBrainAttack,
            [EnemyDefinitionId.SidehopperDrainNormalWingless] = MotherBrainAttack,
            [EnemyDefinitionId.SidehopperDrainNormal] = MotherBrainAttack,
            [EnemyDefinitionId.StaticGlowV] = MotherBrainAttack,
        };
}
