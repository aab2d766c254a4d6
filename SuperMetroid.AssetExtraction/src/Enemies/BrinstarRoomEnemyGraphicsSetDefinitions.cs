/*
 * Builds a fixed table that pairs Brinstar graphics-set keys from RoomEnemyGraphicsSetDefinitions
 * with their enemy entries. Each entry is an enemy definition id, or an UnplacedEnemyArtwork
 * value, tagged with a small number. Build takes no input and assembles the whole table from
 * literals each time it runs, taking one shared static member array for two of the sets.
 * __StateRegister is separate: it names the class and declares its member array type to an
 * IStateGraphRegistry, and stops early when Begin returns false. Neither method reads anything the
 * other writes, so the code needs no call order between them.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;
using EDef = SuperMetroid.Core.Enemies.EnemyDefinitionId;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
/// Authenticated enemy graphics-set membership for Brinstar 1st room roots.
/// </summary>
internal static partial class BrinstarRoomEnemyGraphicsSetDefinitions
{
    /// <summary>Materialized graphics-set membership for Brinstar / room 1.</summary>
    internal static RoomEnemyGraphicsSetMembers[] Build()
    {
        // Each call creates a new outer array and new RoomEnemyGraphicsSetMembers objects from
        // these literals. The number belongs to the entry, not to the enemy: Reptil carries 2
        // under BrinstarPreMap but 1 under WarehouseZeela, Hellway and Dachora. Only 1, 2, 3 and 7
        // appear, and nothing makes them distinct within a set: PinkBrinstarPowerBombs has two
        // entries at 1, and ConstructionZoneDefault has two at 7. A set with no enemies still gets
        // an entry, with an empty collection, so every key listed keeps its place in the result.
        return
        [
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.BrinstarPreMap, [
                new RoomEnemyGraphicsSetMember(EDef.SkreeStationaryBrinstarStatue, 1),
                new RoomEnemyGraphicsSetMember(EDef.Reptil, 2)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.GreenBrinstarMap, []),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.GreenBrinstarMissileRefill, []),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.SporeSpawnKihunters, [
                new RoomEnemyGraphicsSetMember(EDef.SpeedBooster, 7)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.EtecoonSuper, []),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.DachoraEnergyRefill, [
                new RoomEnemyGraphicsSetMember(EDef.BettaAndEvirForAlphaPowerBomb, 1)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.SporeSpawnFarming, [
                new RoomEnemyGraphicsSetMember(EDef.ChozoBenignFamilyWaveMusic, 1),
                new RoomEnemyGraphicsSetMember(EDef.Reptil, 2)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.Statues, [
                new RoomEnemyGraphicsSetMember(EDef.ChozoBenignFamilyAeaniaEyeDoor, 1),
                new RoomEnemyGraphicsSetMember(UnplacedEnemyArtwork.TourianStatueGhosts, 3)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.HopperEnergyTank, []),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.BetaPowerBomb, [
                new RoomEnemyGraphicsSetMember(EDef.BoyonForDiscordRoom, 1),
                new RoomEnemyGraphicsSetMember(EDef.ZebaforZebesStones, 2)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.WaterwayEnergyTank, [
                new RoomEnemyGraphicsSetMember(EDef.BrinstarPipeBugForChargeBeamRoom, 1),
                new RoomEnemyGraphicsSetMember(EDef.WallfirerRightOpenWhenBossDead, 2),
                new RoomEnemyGraphicsSetMember(EDef.SidehopperBrinstarLowJump, 3)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.ConstructionZoneWhenZebesAwake, [
                new RoomEnemyGraphicsSetMember(EDef.BrinstarLavaCrawler, 1),
                new RoomEnemyGraphicsSetMember(EDef.BettaAndEvirForAlphaPowerBomb, 2)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.BlueBrinstarEnergyTankWhenZebesAwake, [
                new RoomEnemyGraphicsSetMember(EDef.BettaAndEvirForAlphaPowerBomb, 1),
                new RoomEnemyGraphicsSetMember(EDef.BrinstarLavaCrawler, 2),
                new RoomEnemyGraphicsSetMember(EDef.SkultheraBrinstarFlipTail, 3),
                new RoomEnemyGraphicsSetMember(EDef.TatoriWallJumpRoom, 7)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.NoobBridge, [
                new RoomEnemyGraphicsSetMember(EDef.ZoomerCeilingFacingRight, 1),
                new RoomEnemyGraphicsSetMember(EDef.Reptil, 2)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.MorphBallWhenZebesAwake, [
                new RoomEnemyGraphicsSetMember(EDef.ZebaforZebesStones, 2),
                new RoomEnemyGraphicsSetMember(EDef.BettaAndEvirForAlphaPowerBomb, 7)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.WarehouseSave, []),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.MorphBallDefault, MorphBallEyeAndFaceBlock),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.WarehouseZeela, [
                new RoomEnemyGraphicsSetMember(EDef.Reptil, 1)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.RedTower, [
                new RoomEnemyGraphicsSetMember(EDef.BrinstarSpikedYellowWallJumpRoom, 1),
                new RoomEnemyGraphicsSetMember(EDef.DessgeegaRedTowerHopperTopRight, 2),
                new RoomEnemyGraphicsSetMember(EDef.VariaSuit, 3)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.BlueBrinstarBoulders, [
                new RoomEnemyGraphicsSetMember(EDef.NovaCeilingRightFixed, 1)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.BillyMays, []),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.BigPinkSaveRoom, []),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.BigPink, [
                new RoomEnemyGraphicsSetMember(EDef.TatoriWallJumpRoom, 1),
                new RoomEnemyGraphicsSetMember(EDef.SkreeStationaryBrinstarStatue, 2),
                new RoomEnemyGraphicsSetMember(EDef.ChozoBenignFamilyWaveMusic, 3)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.EtecoonSave, []),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.BelowSpazer, [
                new RoomEnemyGraphicsSetMember(EDef.BoyonForDiscordRoom, 1),
                new RoomEnemyGraphicsSetMember(EDef.ZoomerCeilingFacingRight, 2)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.GreenBrinstarSave, []),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.Spazer, []),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.PinkBrinstarPowerBombs, [
                new RoomEnemyGraphicsSetMember(EDef.ZeelaBrinstarAcidCrawlerCeiling, 1),
                new RoomEnemyGraphicsSetMember(EDef.MautWallLeftWhileAreaBossAlive, 1),
                new RoomEnemyGraphicsSetMember(EDef.ZebaforZebesStones, 2)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.RedTowerRefill, []),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.KraidRefill, []),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.VariaSuit, []),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.RedBrinstarSave, []),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.BlueBrinstarEnergyTankDefault, MorphBallEyeAndFaceBlock),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.GreenBrinstarFirefleas, [
                new RoomEnemyGraphicsSetMember(EDef.ParutaFlying, 2)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.GreenBrinstarBeetoms, [
                new RoomEnemyGraphicsSetMember(EDef.DessgeegaRedTowerHopperTopRight, 1)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.EtecoonEnergyTank, [
                new RoomEnemyGraphicsSetMember(EDef.AnchorMonsterHead, 1),
                new RoomEnemyGraphicsSetMember(EDef.DessgeegaRedTowerHopperTopRight, 2)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.PinkBrinstarHoppers, [
                new RoomEnemyGraphicsSetMember(EDef.ZebaforZebesStones, 1),
                new RoomEnemyGraphicsSetMember(EDef.SkreeStationaryBrinstarStatue, 2),
                new RoomEnemyGraphicsSetMember(EDef.ZeelaBrinstarAcidCrawlerCeiling, 3)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.WarehouseEnergyTank, [
                new RoomEnemyGraphicsSetMember(EDef.DessgeegaRedTowerHopperTopRight, 2)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.WarehouseEntrance, []),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.WarehouseKihunter, [
                new RoomEnemyGraphicsSetMember(EDef.SpeedBooster, 1)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.GreenBrinstarMainShaft, [
                new RoomEnemyGraphicsSetMember(EDef.RioFixedGreenBrinstarShaft, 1),
                new RoomEnemyGraphicsSetMember(EDef.Reptil, 2),
                new RoomEnemyGraphicsSetMember(EDef.MantisFixedWhileAreaBossAlive, 3)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.SporeSpawnSuper, [
                new RoomEnemyGraphicsSetMember(EDef.ChozoBenignFamilyWaveMusic, 1)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.EarlySupers, [
                new RoomEnemyGraphicsSetMember(EDef.SkreeStationaryBrinstarStatue, 1),
                new RoomEnemyGraphicsSetMember(EDef.GeemaWallGreenBrinstar, 2),
                new RoomEnemyGraphicsSetMember(EDef.ZebesRockFixed, 3),
                new RoomEnemyGraphicsSetMember(EDef.ChozoBenignFamilyWaveMusic, 7)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.RedBrinstarFirefleas, [
                new RoomEnemyGraphicsSetMember(EDef.ParutaFlying, 1),
                new RoomEnemyGraphicsSetMember(EDef.ZebesRockFixed, 2),
                new RoomEnemyGraphicsSetMember(EDef.BoyonForDiscordRoom, 3)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.ConstructionZoneDefault, [
                new RoomEnemyGraphicsSetMember(EDef.BotwoonConstructionZone, 7),
                new RoomEnemyGraphicsSetMember(EDef.BettaAndEvirForAlphaPowerBomb, 7)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.GreenHillZone, [
                new RoomEnemyGraphicsSetMember(EDef.SkreeStationaryBrinstarStatue, 1),
                new RoomEnemyGraphicsSetMember(EDef.VariaSuit, 2)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.Dachora, [
                new RoomEnemyGraphicsSetMember(EDef.Reptil, 1),
                new RoomEnemyGraphicsSetMember(EDef.MautWallLeftWhileAreaBossAlive, 2),
                new RoomEnemyGraphicsSetMember(EDef.TatoriWallJumpRoom, 3),
                new RoomEnemyGraphicsSetMember(EDef.DessgeegaBrinstarHopper, 7)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.Hellway, [
                new RoomEnemyGraphicsSetMember(EDef.Reptil, 1),
                new RoomEnemyGraphicsSetMember(EDef.AnchorMonsterHead, 2)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.FirstMissile, []),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.Kraid, [
                new RoomEnemyGraphicsSetMember(EDef.SpindiderGroupXrayGate, 7)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.BrinstarReserveTank, []),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.XrayScope, [
                new RoomEnemyGraphicsSetMember(EDef.ZeelaBrinstarAcidCrawlerCeiling, 1)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.StatuesHallway, []),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.AlphaPowerBomb, [
                new RoomEnemyGraphicsSetMember(EDef.ReoGreenBrinstarFlyingSpike, 1)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.KraidEyeDoor, [
                new RoomEnemyGraphicsSetMember(EDef.ChozoBenignFamilyWaveMusic, 1),
                new RoomEnemyGraphicsSetMember(EDef.BotwoonConstructionZone, 2)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.Caterpillar, [
                new RoomEnemyGraphicsSetMember(EDef.SidehopperBrinstarLowJump, 2),
                new RoomEnemyGraphicsSetMember(EDef.ZoomerCeilingFacingRight, 3)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.MiniKraid, [
                new RoomEnemyGraphicsSetMember(EDef.MrEyeSidehoppers, 1),
                new RoomEnemyGraphicsSetMember(EDef.PhantoonAtMiniKraid, 3)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.SporeSpawn, [
                new RoomEnemyGraphicsSetMember(EDef.NovaOneStartsMovingHorizontalWave, 1)]),
            new RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinitions.SkreeBoost, [
                new RoomEnemyGraphicsSetMember(EDef.SkultheraBrinstarFlipTail, 1),
                new RoomEnemyGraphicsSetMember(EDef.ReoGreenBrinstarFlyingSpike, 7)]),
        ];
    }

    /// <summary>
    /// Graphics-set membership shared by
    /// <see cref="RoomEnemyGraphicsSetDefinitions.MorphBallDefault"/> and
    /// <see cref="RoomEnemyGraphicsSetDefinitions.BlueBrinstarEnergyTankDefault"/>.
    /// </summary>
    private static readonly RoomEnemyGraphicsSetMember[] MorphBallEyeAndFaceBlock =
    [
        new RoomEnemyGraphicsSetMember(EDef.ControlledFacebugHully, 7),
        new RoomEnemyGraphicsSetMember(EDef.BettaAndEvirForAlphaPowerBomb, 7)
    ];


    /// <summary>
    /// Registers this class with the state-graph registry in three steps. Begin gates the work.
    /// Name attaches the class's full name. Array declares the element type of the static
    /// MorphBallEyeAndFaceBlock field. Build neither calls this method nor depends on it, and this
    /// method does not touch the table Build returns.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false the method exits at once, so Name and Array are reached only
        // after Begin returns true for this exact type.
        if (!__registry.Begin(typeof(BrinstarRoomEnemyGraphicsSetDefinitions)))
        {
            // An early return skips both the naming and the array registration below, so the
            // registry gets neither from this call.
            return;
        }

        // The name is a string literal equal to the namespace plus the class name. It does not
        // follow a rename of the class or namespace and has to be edited by hand. The second
        // argument to StateGraphName is an empty collection expression.
        __registry.Name(
            typeof(BrinstarRoomEnemyGraphicsSetDefinitions),
            new StateGraphName("SuperMetroid.AssetExtraction.Enemies.BrinstarRoomEnemyGraphicsSetDefinitions", []));
        // Registers RoomEnemyGraphicsSetMember[], which is the type of the static
        // MorphBallEyeAndFaceBlock field. Build passes that field to MorphBallDefault and
        // BlueBrinstarEnergyTankDefault, which both list ControlledFacebugHully and
        // BettaAndEvirForAlphaPowerBomb at 7. The Ceres class has no static field and makes no
        // Array call.
        __registry.Array<RoomEnemyGraphicsSetMember>();
    }
}
