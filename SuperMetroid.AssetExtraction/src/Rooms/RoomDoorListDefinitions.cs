using System.Collections.Generic;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Doors;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Lookup of which doors leave each displayed room in <see cref="RoomDefinitions"/>, including elevator rides.
/// Each value is the ordered list of <see cref="DoorBlockExit"/> keys from that room.
/// </summary>
internal static partial class RoomDoorListDefinitions
{
    /// <summary>
    /// Exits per source room.
    /// </summary>
    internal static IReadOnlyDictionary<RoomDefinition, IReadOnlyList<DoorBlockExit>> ByRoom { get; } =
        new Dictionary<RoomDefinition, IReadOnlyList<DoorBlockExit>>
        {
            [RoomDefinitions.LandingSite] = new[]
            {
                DoorBlockExit.Physical(CrateriaDoorDefinitions.LandingSiteToParlor),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.LandingSiteToCrateriaTube),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.LandingSiteToGauntletEntrance),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.LandingSiteToCrateriaPowerBombs)
            },
            [RoomDefinitions.GauntletEntrance] = new[]
            {
                DoorBlockExit.Physical(CrateriaDoorDefinitions.GauntletEntranceToLandingSite),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.GauntletEntranceToGauntletEnergyTank)
            },
            [RoomDefinitions.Parlor] = new[]
            {
                DoorBlockExit.Physical(CrateriaDoorDefinitions.ParlorToTerminator),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.ParlorToLandingSite),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.ParlorToPreMapFlyway),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.ParlorToFlyway),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.ParlorToClimb),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.ParlorToCrateriaSave),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.ParlorToFinalMissileBombway),
            },
            [RoomDefinitions.CrateriaPowerBombs] = new[]
            {
                DoorBlockExit.Physical(CrateriaDoorDefinitions.CrateriaPowerBombsToLandingSite),
            },
            [RoomDefinitions.CrateriaSave] = new[]
            {
                DoorBlockExit.Physical(CrateriaDoorDefinitions.CrateriaSaveToParlor),
            },
            [RoomDefinitions.WestOcean] = new[]
            {
                DoorBlockExit.Physical(CrateriaDoorDefinitions.WestOceanToMoat),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.WestOceanToWreckedShipEntrance),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.WestOceanToBowlingAlleyPath),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.WestOceanToAttic),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.WestOceanToBowlingAlley),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.WestOceanToGravitySuit),
            },
            [RoomDefinitions.BowlingAlleyPath] = new[]
            {
                DoorBlockExit.Physical(CrateriaDoorDefinitions.BowlingAlleyPathToWestOcean),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.BowlingAlleyPathToPreBowling),
            },
            [RoomDefinitions.CrateriaKihunter] = new[]
            {
                DoorBlockExit.Physical(CrateriaDoorDefinitions.CrateriaKihunterToCrateriaTube),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.CrateriaKihunterToMoat),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.CrateriaKihunterToRedBrinstarElevator),
            },
            [RoomDefinitions.ForgottenHighwayElevator] = new[]
            {
                DoorBlockExit.Physical(CrateriaDoorDefinitions.ForgottenHighwayElevatorToForgottenHighwayElbow),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.ForgottenHighwayElevatorToMaridiaElevator),
                DoorBlockExit.ElevatorRide,
            },
            [RoomDefinitions.EastOcean] = new[]
            {
                DoorBlockExit.Physical(CrateriaDoorDefinitions.EastOceanToElectricDeath),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.EastOceanToForgottenHighwayKagos),
            },
            [RoomDefinitions.ForgottenHighwayKagos] = new[]
            {
                DoorBlockExit.Physical(CrateriaDoorDefinitions.ForgottenHighwayKagosToEastOcean),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.ForgottenHighwayKagosToCrabMaze),
            },
            [RoomDefinitions.CrabMaze] = new[]
            {
                DoorBlockExit.Physical(CrateriaDoorDefinitions.CrabMazeToForgottenHighwayKagos),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.CrabMazeToForgottenHighwayElbow),
            },
            [RoomDefinitions.ForgottenHighwayElbow] = new[]
            {
                DoorBlockExit.Physical(CrateriaDoorDefinitions.ForgottenHighwayElbowToCrabMaze),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.ForgottenHighwayElbowToForgottenHighwayElevator),
            },
            [RoomDefinitions.CrateriaTube] = new[]
            {
                DoorBlockExit.Physical(CrateriaDoorDefinitions.CrateriaTubeToLandingSite),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.CrateriaTubeToCrateriaKihunter),
            },
            [RoomDefinitions.Moat] = new[]
            {
                DoorBlockExit.Physical(CrateriaDoorDefinitions.MoatToCrateriaKihunter),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.MoatToWestOcean),
            },
            [RoomDefinitions.RedBrinstarElevator] = new[]
            {
                DoorBlockExit.Physical(CrateriaDoorDefinitions.RedBrinstarElevatorToCrateriaKihunter),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.RedBrinstarElevatorToCaterpillar),
                DoorBlockExit.ElevatorRide,
            },
            [RoomDefinitions.GauntletEnergyTank] = new[]
            {
                DoorBlockExit.Physical(CrateriaDoorDefinitions.GauntletEnergyTankToGauntletEntrance),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.GauntletEnergyTankToGreenPiratesShaft),
            },
            [RoomDefinitions.PreBowling] = new[]
            {
                DoorBlockExit.Physical(CrateriaDoorDefinitions.PreBowlingToBowlingAlleyPath),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.PreBowlingToBowlingAlley),
            },
            [RoomDefinitions.Climb] = new[]
            {
                DoorBlockExit.Physical(CrateriaDoorDefinitions.ClimbToParlor),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.ClimbToCrateriaSuperUpper),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.ClimbToCrateriaSuperLower),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.ClimbToPit),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.ClimbToTourianEscape4),
            },
            [RoomDefinitions.Pit] = new[]
            {
                DoorBlockExit.Physical(CrateriaDoorDefinitions.PitToClimb),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.PitToElevatorToBlueBrinstar),
            },
            [RoomDefinitions.ElevatorToBlueBrinstar] = new[]
            {
                DoorBlockExit.Physical(CrateriaDoorDefinitions.ElevatorToBlueBrinstarToPit),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.ElevatorToBlueBrinstarToMorphBall),
                DoorBlockExit.ElevatorRide,
            },
            [RoomDefinitions.BombTorizo] = new[]
            {
                DoorBlockExit.Physical(CrateriaDoorDefinitions.BombTorizoToFlyway),
            },
            [RoomDefinitions.Flyway] = new[]
            {
                DoorBlockExit.Physical(CrateriaDoorDefinitions.FlywayToParlor),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.FlywayToBombTorizo),
            },
            [RoomDefinitions.PreMapFlyway] = new[]
            {
                DoorBlockExit.Physical(CrateriaDoorDefinitions.PreMapFlywayToParlor),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.PreMapFlywayToCrateriaMap),
            },
            [RoomDefinitions.Terminator] = new[]
            {
                DoorBlockExit.Physical(CrateriaDoorDefinitions.TerminatorToGreenPiratesShaft),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.TerminatorToParlor),
            },
            [RoomDefinitions.GreenBrinstarElevator] = new[]
            {
                DoorBlockExit.Physical(CrateriaDoorDefinitions.GreenBrinstarElevatorToLowerMushrooms),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.GreenBrinstarElevatorToGreenBrinstarMainShaft),
                DoorBlockExit.ElevatorRide,
            },
            [RoomDefinitions.LowerMushrooms] = new[]
            {
                DoorBlockExit.Physical(CrateriaDoorDefinitions.LowerMushroomsToGreenPiratesShaft),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.LowerMushroomsToGreenBrinstarElevator),
            },
            [RoomDefinitions.CrateriaMap] = new[]
            {
                DoorBlockExit.Physical(CrateriaDoorDefinitions.CrateriaMapToPreMapFlyway),
            },
            [RoomDefinitions.GreenPiratesShaft] = new[]
            {
                DoorBlockExit.Physical(CrateriaDoorDefinitions.GreenPiratesShaftToTerminator),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.GreenPiratesShaftToLowerMushrooms),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.GreenPiratesShaftToStatuesHallway),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.GreenPiratesShaftToGauntletEnergyTank),
            },
            [RoomDefinitions.CrateriaSuper] = new[]
            {
                DoorBlockExit.Physical(CrateriaDoorDefinitions.CrateriaSuperToClimbUpper),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.CrateriaSuperToClimbLower),
            },
            [RoomDefinitions.FinalMissileBombway] = new[]
            {
                DoorBlockExit.Physical(CrateriaDoorDefinitions.FinalMissileBombwayToFinalMissile),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.FinalMissileBombwayToParlor),
            },
            [RoomDefinitions.FinalMissile] = new[]
            {
                DoorBlockExit.Physical(CrateriaDoorDefinitions.FinalMissileToFinalMissileBombway),
            },
            [RoomDefinitions.GreenBrinstarMainShaft] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.GreenBrinstarMainShaftToGreenBrinstarElevator),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.GreenBrinstarMainShaftToBrinstarPreMap),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.GreenBrinstarMainShaftToGreenBrinstarBeetoms),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.GreenBrinstarMainShaftToGreenBrinstarFirefleas),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.GreenBrinstarMainShaftToEarlySupers),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.GreenBrinstarMainShaftToDachora),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.GreenBrinstarMainShaftToItsRightSide),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.GreenBrinstarMainShaftToEtecoonEnergyTank),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.GreenBrinstarMainShaftToItsLeftSide),
                DoorBlockExit.ElevatorRide,
                DoorBlockExit.Physical(BrinstarDoorDefinitions.GreenBrinstarMainShaftToGreenBrinstarSave),
            },
            [RoomDefinitions.SporeSpawnSuper] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.SporeSpawnSuperToSporeSpawnFarming),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.SporeSpawnSuperToSporeSpawn),
            },
            [RoomDefinitions.BrinstarPreMap] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.BrinstarPreMapToGreenBrinstarMap),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.BrinstarPreMapToGreenBrinstarMainShaft),
            },
            [RoomDefinitions.EarlySupers] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.EarlySupersToGreenBrinstarMainShaft),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.EarlySupersToBrinstarReserveTank),
            },
            [RoomDefinitions.BrinstarReserveTank] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.BrinstarReserveTankToEarlySupers),
            },
            [RoomDefinitions.GreenBrinstarMap] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.GreenBrinstarMapToBrinstarPreMap),
            },
            [RoomDefinitions.GreenBrinstarFirefleas] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.GreenBrinstarFirefleasToGreenBrinstarMissileRefill),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.GreenBrinstarFirefleasToGreenBrinstarMainShaft),
            },
            [RoomDefinitions.GreenBrinstarMissileRefill] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.GreenBrinstarMissileRefillToGreenBrinstarFirefleas),
            },
            [RoomDefinitions.Dachora] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.DachoraToGreenBrinstarMainShaft),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.DachoraToBigPink),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.DachoraToDachoraEnergyRefill),
            },
            [RoomDefinitions.BigPink] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.BigPinkToSporeSpawnKihunters),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.BigPinkToDachora),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.BigPinkToPinkBrinstarPowerBombsLower),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.BigPinkToGreenHillZone),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.BigPinkToBigPinkSaveRoom),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.BigPinkToPinkBrinstarPowerBombsUpper),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.BigPinkToWaterwayEnergyTank),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.BigPinkToPinkBrinstarHoppers),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.BigPinkToSporeSpawnFarming),
            },
            [RoomDefinitions.SporeSpawnKihunters] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.SporeSpawnKihuntersToBigPink),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.SporeSpawnKihuntersToSporeSpawn),
            },
            [RoomDefinitions.SporeSpawn] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.SporeSpawnToSporeSpawnSuper),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.SporeSpawnToSporeSpawnKihunters),
            },
            [RoomDefinitions.PinkBrinstarPowerBombs] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.PinkBrinstarPowerBombsToBigPinkUpper),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.PinkBrinstarPowerBombsToBigPinkLower),
            },
            [RoomDefinitions.GreenHillZone] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.GreenHillZoneToBigPink),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.GreenHillZoneToMorphBall),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.GreenHillZoneToNoobBridge),
            },
            [RoomDefinitions.MorphBall] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.MorphBallToGreenHillZone),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.MorphBallToConstructionZone),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.MorphBallToElevatorToBlueBrinstar),
                DoorBlockExit.ElevatorRide,
            },
            [RoomDefinitions.ConstructionZone] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.ConstructionZoneToMorphBall),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.ConstructionZoneToBlueBrinstarEnergyTank),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.ConstructionZoneToFirstMissile),
            },
            [RoomDefinitions.BlueBrinstarEnergyTank] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.BlueBrinstarEnergyTankToConstructionZone),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.BlueBrinstarEnergyTankToBlueBrinstarBoulders),
            },
            [RoomDefinitions.NoobBridge] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.NoobBridgeToGreenHillZone),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.NoobBridgeToRedTower),
            },
            [RoomDefinitions.GreenBrinstarBeetoms] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.GreenBrinstarBeetomsToGreenBrinstarMainShaft),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.GreenBrinstarBeetomsToEtecoonEnergyTank),
            },
            [RoomDefinitions.EtecoonEnergyTank] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.EtecoonEnergyTankToGreenBrinstarBeetoms),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.EtecoonEnergyTankToEtecoonSuper),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.EtecoonEnergyTankToGreenBrinstarMainShaft),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.EtecoonEnergyTankToEtecoonSave),
            },
            [RoomDefinitions.EtecoonSuper] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.EtecoonSuperToEtecoonEnergyTank),
            },
            [RoomDefinitions.DachoraEnergyRefill] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.DachoraEnergyRefillToDachora),
            },
            [RoomDefinitions.SporeSpawnFarming] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.SporeSpawnFarmingToSporeSpawnSuper),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.SporeSpawnFarmingToBigPink),
            },
            [RoomDefinitions.WaterwayEnergyTank] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.WaterwayEnergyTankToBigPink),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.WaterwayEnergyTankToKraidRefill),
            },
            [RoomDefinitions.FirstMissile] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.FirstMissileToConstructionZone),
            },
            [RoomDefinitions.PinkBrinstarHoppers] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.PinkBrinstarHoppersToBigPink),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.PinkBrinstarHoppersToHopperEnergyTank),
            },
            [RoomDefinitions.HopperEnergyTank] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.HopperEnergyTankToPinkBrinstarHoppers),
            },
            [RoomDefinitions.BigPinkSaveRoom] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.BigPinkSaveRoomToBigPink),
            },
            [RoomDefinitions.BlueBrinstarBoulders] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.BlueBrinstarBouldersToBlueBrinstarEnergyTank),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.BlueBrinstarBouldersToBillyMays),
            },
            [RoomDefinitions.BillyMays] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.BillyMaysToBlueBrinstarBoulders),
            },
            [RoomDefinitions.GreenBrinstarSave] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.GreenBrinstarSaveToGreenBrinstarMainShaft),
            },
            [RoomDefinitions.EtecoonSave] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.EtecoonSaveToEtecoonEnergyTank),
            },
            [RoomDefinitions.RedTower] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.RedTowerToHellway),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.RedTowerToNoobBridge),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.RedTowerToRedBrinstarFirefleas),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.RedTowerToSkreeBoost),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.RedTowerToRedTowerRefill),
            },
            [RoomDefinitions.RedBrinstarFirefleas] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.RedBrinstarFirefleasToXrayScope),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.RedBrinstarFirefleasToRedTower),
            },
            [RoomDefinitions.XrayScope] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.XrayScopeToRedBrinstarFirefleas),
            },
            [RoomDefinitions.Hellway] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.HellwayToRedTower),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.HellwayToCaterpillar),
            },
            [RoomDefinitions.Caterpillar] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.CaterpillarToAlphaPowerBomb),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.CaterpillarToBetaPowerBomb),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.CaterpillarToHellway),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.CaterpillarToRedBrinstarElevator),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.CaterpillarToRedFish),
                DoorBlockExit.ElevatorRide,
                DoorBlockExit.Physical(BrinstarDoorDefinitions.CaterpillarToRedBrinstarSave),
            },
            [RoomDefinitions.BetaPowerBomb] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.BetaPowerBombToCaterpillar),
            },
            [RoomDefinitions.AlphaPowerBomb] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.AlphaPowerBombToCaterpillar),
            },
            [RoomDefinitions.SkreeBoost] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.SkreeBoostToRedTower),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.SkreeBoostToBelowSpazer),
            },
            [RoomDefinitions.BelowSpazer] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.BelowSpazerToSkreeBoost),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.BelowSpazerToWestTunnel),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.BelowSpazerToSpazer),
            },
            [RoomDefinitions.Spazer] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.SpazerToBelowSpazer),
            },
            [RoomDefinitions.WarehouseZeela] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.WarehouseZeelaToWarehouseEntrance),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.WarehouseZeelaToWarehouseEnergyTank),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.WarehouseZeelaToWarehouseKihunter),
            },
            [RoomDefinitions.WarehouseEnergyTank] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.WarehouseEnergyTankToWarehouseZeela),
            },
            [RoomDefinitions.WarehouseKihunter] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.WarehouseKihunterToWarehouseZeela),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.WarehouseKihunterToMiniKraid),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.WarehouseKihunterToWarehouseSave),
            },
            [RoomDefinitions.MiniKraid] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.MiniKraidToWarehouseKihunter),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.MiniKraidToKraidEyeDoor),
            },
            [RoomDefinitions.KraidEyeDoor] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.KraidEyeDoorToMiniKraid),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.KraidEyeDoorToKraid),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.KraidEyeDoorToKraidRefill),
            },
            [RoomDefinitions.Kraid] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.KraidToKraidEyeDoor),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.KraidToVariaSuit),
            },
            [RoomDefinitions.StatuesHallway] = new[]
            {
                DoorBlockExit.Physical(CrateriaDoorDefinitions.StatuesHallwayToGreenPiratesShaft),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.StatuesHallwayToStatues),
            },
            [RoomDefinitions.RedTowerRefill] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.RedTowerRefillToRedTower),
            },
            [RoomDefinitions.KraidRefill] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.KraidRefillToKraidEyeDoor),
            },
            [RoomDefinitions.Statues] = new[]
            {
                DoorBlockExit.Physical(CrateriaDoorDefinitions.StatuesToStatuesHallway),
                DoorBlockExit.Physical(CrateriaDoorDefinitions.StatuesToTourianFirst),
                DoorBlockExit.ElevatorRide,
            },
            [RoomDefinitions.WarehouseEntrance] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.WarehouseEntranceToEastTunnel),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.WarehouseEntranceToWarehouseZeela),
                DoorBlockExit.Physical(BrinstarDoorDefinitions.WarehouseEntranceToBusinessCenter),
                DoorBlockExit.ElevatorRide,
            },
            [RoomDefinitions.VariaSuit] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.VariaSuitToKraid),
            },
            [RoomDefinitions.WarehouseSave] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.WarehouseSaveToWarehouseKihunter),
            },
            [RoomDefinitions.RedBrinstarSave] = new[]
            {
                DoorBlockExit.Physical(BrinstarDoorDefinitions.RedBrinstarSaveToCaterpillar),
            },
            [RoomDefinitions.IceBeamAcid] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.IceBeamAcidToIceBeamGate),
                DoorBlockExit.Physical(NorfairDoorDefinitions.IceBeamAcidToIceBeamSnake),
            },
            [RoomDefinitions.Cathedral] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.CathedralToCathedralEntrance),
                DoorBlockExit.Physical(NorfairDoorDefinitions.CathedralToRisingTide),
            },
            [RoomDefinitions.CathedralEntrance] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.CathedralEntranceToBusinessCenter),
                DoorBlockExit.Physical(NorfairDoorDefinitions.CathedralEntranceToCathedral),
            },
            [RoomDefinitions.BusinessCenter] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.BusinessCenterToIceBeamGate),
                DoorBlockExit.Physical(NorfairDoorDefinitions.BusinessCenterToCathedralEntrance),
                DoorBlockExit.Physical(NorfairDoorDefinitions.BusinessCenterToHiJumpEnergyTank),
                DoorBlockExit.Physical(NorfairDoorDefinitions.BusinessCenterToCrocomireEscape),
                DoorBlockExit.Physical(NorfairDoorDefinitions.BusinessCenterToWarehouseEntrance),
                DoorBlockExit.ElevatorRide,
                DoorBlockExit.Physical(NorfairDoorDefinitions.BusinessCenterToFrogSave),
                DoorBlockExit.Physical(NorfairDoorDefinitions.BusinessCenterToNorfairMap),
            },
            [RoomDefinitions.IceBeamGate] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.IceBeamGateToIceBeamTutorial),
                DoorBlockExit.Physical(NorfairDoorDefinitions.IceBeamGateToIceBeamAcid),
                DoorBlockExit.Physical(NorfairDoorDefinitions.IceBeamGateToBusinessCenter),
                DoorBlockExit.Physical(NorfairDoorDefinitions.IceBeamGateToCrumbleShaft),
            },
            [RoomDefinitions.IceBeamTutorial] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.IceBeamTutorialToIceBeamSnake),
                DoorBlockExit.Physical(NorfairDoorDefinitions.IceBeamTutorialToIceBeamGate),
            },
            [RoomDefinitions.IceBeam] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.IceBeamToIceBeamSnake),
            },
            [RoomDefinitions.IceBeamSnake] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.IceBeamSnakeToIceBeamAcid),
                DoorBlockExit.Physical(NorfairDoorDefinitions.IceBeamSnakeToIceBeamTutorial),
                DoorBlockExit.Physical(NorfairDoorDefinitions.IceBeamSnakeToIceBeam),
            },
            [RoomDefinitions.CrumbleShaft] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.CrumbleShaftToIceBeamGate),
                DoorBlockExit.Physical(NorfairDoorDefinitions.CrumbleShaftToCrocomireSpeedway),
            },
            [RoomDefinitions.CrocomireSpeedway] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.CrocomireSpeedwayToCrumbleShaft),
                DoorBlockExit.Physical(NorfairDoorDefinitions.CrocomireSpeedwayToCrocomireEscape),
                DoorBlockExit.Physical(NorfairDoorDefinitions.CrocomireSpeedwayToCrocomireSave),
                DoorBlockExit.Physical(NorfairDoorDefinitions.CrocomireSpeedwayToAcidSnakesTunnel),
                DoorBlockExit.Physical(NorfairDoorDefinitions.CrocomireSpeedwayToCrocomire),
            },
            [RoomDefinitions.Crocomire] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.CrocomireToPostCrocomireFarming),
                DoorBlockExit.Physical(NorfairDoorDefinitions.CrocomireToCrocomireSpeedway),
            },
            [RoomDefinitions.HiJumpBoots] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.HiJumpBootsToHiJumpEnergyTank),
            },
            [RoomDefinitions.CrocomireEscape] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.CrocomireEscapeToBusinessCenter),
                DoorBlockExit.Physical(NorfairDoorDefinitions.CrocomireEscapeToCrocomireSpeedway),
            },
            [RoomDefinitions.HiJumpEnergyTank] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.HiJumpEnergyTankToBusinessCenter),
                DoorBlockExit.Physical(NorfairDoorDefinitions.HiJumpEnergyTankToHiJumpBoots),
            },
            [RoomDefinitions.PostCrocomireFarming] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.PostCrocomireFarmingToCrocomire),
                DoorBlockExit.Physical(NorfairDoorDefinitions.PostCrocomireFarmingToPostCrocomirePowerBombs),
                DoorBlockExit.Physical(NorfairDoorDefinitions.PostCrocomireFarmingToPostCrocomireShaft),
                DoorBlockExit.Physical(NorfairDoorDefinitions.PostCrocomireFarmingToPostCrocomireSave),
            },
            [RoomDefinitions.PostCrocomireSave] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.PostCrocomireSaveToPostCrocomireFarming),
            },
            [RoomDefinitions.PostCrocomirePowerBombs] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.PostCrocomirePowerBombsToPostCrocomireFarming),
            },
            [RoomDefinitions.PostCrocomireShaft] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.PostCrocomireShaftToPostCrocomireFarming),
                DoorBlockExit.Physical(NorfairDoorDefinitions.PostCrocomireShaftToGrappleTutorial3),
                DoorBlockExit.Physical(NorfairDoorDefinitions.PostCrocomireShaftToPostCrocomireMissile),
                DoorBlockExit.Physical(NorfairDoorDefinitions.PostCrocomireShaftToPostCrocomireJump),
            },
            [RoomDefinitions.PostCrocomireMissile] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.PostCrocomireMissileToPostCrocomireShaft),
            },
            [RoomDefinitions.GrappleTutorial3] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.GrappleTutorial3ToGrappleTutorial2),
                DoorBlockExit.Physical(NorfairDoorDefinitions.GrappleTutorial3ToPostCrocomireShaft),
            },
            [RoomDefinitions.PostCrocomireJump] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.PostCrocomireJumpToPostCrocomireShaft),
                DoorBlockExit.Physical(NorfairDoorDefinitions.PostCrocomireJumpToGrappleBeam),
            },
            [RoomDefinitions.GrappleTutorial2] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.GrappleTutorial2ToGrappleTutorial1),
                DoorBlockExit.Physical(NorfairDoorDefinitions.GrappleTutorial2ToGrappleTutorial3),
            },
            [RoomDefinitions.GrappleTutorial1] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.GrappleTutorial1ToGrappleBeam),
                DoorBlockExit.Physical(NorfairDoorDefinitions.GrappleTutorial1ToGrappleTutorial2),
            },
            [RoomDefinitions.GrappleBeam] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.GrappleBeamToPostCrocomireJump),
                DoorBlockExit.Physical(NorfairDoorDefinitions.GrappleBeamToGrappleTutorial1),
            },
            [RoomDefinitions.NorfairReserveTank] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.NorfairReserveTankToGreenBubblesMissiles),
            },
            [RoomDefinitions.GreenBubblesMissiles] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.GreenBubblesMissilesToBubbleMountain),
                DoorBlockExit.Physical(NorfairDoorDefinitions.GreenBubblesMissilesToNorfairReserveTank),
            },
            [RoomDefinitions.BubbleMountain] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.BubbleMountainToGreenBubblesMissiles),
                DoorBlockExit.Physical(NorfairDoorDefinitions.BubbleMountainToRisingTide),
                DoorBlockExit.Physical(NorfairDoorDefinitions.BubbleMountainToUpperNorfairFarming),
                DoorBlockExit.Physical(NorfairDoorDefinitions.BubbleMountainToPurpleShaft),
                DoorBlockExit.Physical(NorfairDoorDefinitions.BubbleMountainToSingleChamber),
                DoorBlockExit.Physical(NorfairDoorDefinitions.BubbleMountainToBatCave),
                DoorBlockExit.Physical(NorfairDoorDefinitions.BubbleMountainToBubbleMountainSave),
            },
            [RoomDefinitions.SpeedBoosterHall] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.SpeedBoosterHallToBatCave),
                DoorBlockExit.Physical(NorfairDoorDefinitions.SpeedBoosterHallToSpeedBooster),
            },
            [RoomDefinitions.SpeedBooster] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.SpeedBoosterToSpeedBoosterHall),
            },
            [RoomDefinitions.SingleChamber] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.SingleChamberToBubbleMountain),
                DoorBlockExit.Physical(NorfairDoorDefinitions.SingleChamberToDoubleChamberUpper),
                DoorBlockExit.Physical(NorfairDoorDefinitions.SingleChamberToDoubleChamberLower),
                DoorBlockExit.Physical(NorfairDoorDefinitions.SingleChamberToSpikyPlatformsTunnel),
                DoorBlockExit.Physical(NorfairDoorDefinitions.SingleChamberToThreeMusketeers),
            },
            [RoomDefinitions.DoubleChamber] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.DoubleChamberToSingleChamberUpper),
                DoorBlockExit.Physical(NorfairDoorDefinitions.DoubleChamberToSingleChamberLower),
                DoorBlockExit.Physical(NorfairDoorDefinitions.DoubleChamberToWaveBeam),
            },
            [RoomDefinitions.WaveBeam] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.WaveBeamToDoubleChamber),
            },
            [RoomDefinitions.SpikyPlatformsTunnel] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.SpikyPlatformsTunnelToSingleChamber),
                DoorBlockExit.Physical(NorfairDoorDefinitions.SpikyPlatformsTunnelToVolcano),
            },
            [RoomDefinitions.Volcano] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.VolcanoToSpikyPlatformsTunnel),
                DoorBlockExit.Physical(NorfairDoorDefinitions.VolcanoToKronicBoost),
            },
            [RoomDefinitions.KronicBoost] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.KronicBoostToMagdolliteTunnel),
                DoorBlockExit.Physical(NorfairDoorDefinitions.KronicBoostToVolcano),
                DoorBlockExit.Physical(NorfairDoorDefinitions.KronicBoostToLavaDive),
                DoorBlockExit.Physical(NorfairDoorDefinitions.KronicBoostToSpikyAcidSnakesTunnel),
            },
            [RoomDefinitions.MagdolliteTunnel] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.MagdolliteTunnelToPurpleShaft),
                DoorBlockExit.Physical(NorfairDoorDefinitions.MagdolliteTunnelToKronicBoost),
            },
            [RoomDefinitions.PurpleShaft] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.PurpleShaftToBubbleMountain),
                DoorBlockExit.Physical(NorfairDoorDefinitions.PurpleShaftToMagdolliteTunnel),
                DoorBlockExit.Physical(NorfairDoorDefinitions.PurpleShaftToPurpleFarming),
            },
            [RoomDefinitions.LavaDive] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.LavaDiveToKronicBoost),
                DoorBlockExit.Physical(NorfairDoorDefinitions.LavaDiveToLowerNorfairElevator),
            },
            [RoomDefinitions.LowerNorfairElevator] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.LowerNorfairElevatorToLavaDive),
                DoorBlockExit.Physical(NorfairDoorDefinitions.LowerNorfairElevatorToMainHall),
                DoorBlockExit.ElevatorRide,
                DoorBlockExit.Physical(NorfairDoorDefinitions.LowerNorfairElevatorToLowerNorfairElevatorSave),
            },
            [RoomDefinitions.UpperNorfairFarming] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.UpperNorfairFarmingToFrogSpeedway),
                DoorBlockExit.Physical(NorfairDoorDefinitions.UpperNorfairFarmingToBubbleMountain),
                DoorBlockExit.Physical(NorfairDoorDefinitions.UpperNorfairFarmingToRedPirateShaft),
            },
            [RoomDefinitions.RisingTide] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.RisingTideToCathedral),
                DoorBlockExit.Physical(NorfairDoorDefinitions.RisingTideToBubbleMountain),
            },
            [RoomDefinitions.AcidSnakesTunnel] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.AcidSnakesTunnelToCrocomireSpeedway),
                DoorBlockExit.Physical(NorfairDoorDefinitions.AcidSnakesTunnelToUpperNorfairRefill),
                DoorBlockExit.Physical(NorfairDoorDefinitions.AcidSnakesTunnelToRedPirateShaft),
            },
            [RoomDefinitions.SpikyAcidSnakesTunnel] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.SpikyAcidSnakesTunnelToUpperNorfairRefill),
                DoorBlockExit.Physical(NorfairDoorDefinitions.SpikyAcidSnakesTunnelToKronicBoost),
            },
            [RoomDefinitions.UpperNorfairRefill] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.UpperNorfairRefillToAcidSnakesTunnel),
                DoorBlockExit.Physical(NorfairDoorDefinitions.UpperNorfairRefillToSpikyAcidSnakesTunnel),
            },
            [RoomDefinitions.PurpleFarming] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.PurpleFarmingToPurpleShaft),
            },
            [RoomDefinitions.BatCave] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.BatCaveToBubbleMountain),
                DoorBlockExit.Physical(NorfairDoorDefinitions.BatCaveToSpeedBoosterHall),
            },
            [RoomDefinitions.NorfairMap] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.NorfairMapToBusinessCenter),
            },
            [RoomDefinitions.BubbleMountainSave] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.BubbleMountainSaveToBubbleMountain),
            },
            [RoomDefinitions.FrogSpeedway] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.FrogSpeedwayToFrogSave),
                DoorBlockExit.Physical(NorfairDoorDefinitions.FrogSpeedwayToUpperNorfairFarming),
            },
            [RoomDefinitions.RedPirateShaft] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.RedPirateShaftToUpperNorfairFarming),
                DoorBlockExit.Physical(NorfairDoorDefinitions.RedPirateShaftToAcidSnakesTunnel),
            },
            [RoomDefinitions.FrogSave] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.FrogSaveToFrogSpeedway),
                DoorBlockExit.Physical(NorfairDoorDefinitions.FrogSaveToBusinessCenter),
            },
            [RoomDefinitions.CrocomireSave] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.CrocomireSaveToCrocomireSpeedway),
            },
            [RoomDefinitions.LowerNorfairElevatorSave] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.LowerNorfairElevatorSaveToLowerNorfairElevator),
            },
            [RoomDefinitions.AcidStatue] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.AcidStatueToGoldenTorizo),
                DoorBlockExit.Physical(NorfairDoorDefinitions.AcidStatueToMainHall),
            },
            [RoomDefinitions.MainHall] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.MainHallToAcidStatue),
                DoorBlockExit.Physical(NorfairDoorDefinitions.MainHallToFastPillarsSetup),
                DoorBlockExit.Physical(NorfairDoorDefinitions.MainHallToLowerNorfairElevator),
                DoorBlockExit.ElevatorRide,
            },
            [RoomDefinitions.GoldenTorizo] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.GoldenTorizoToAcidStatue),
                DoorBlockExit.Physical(NorfairDoorDefinitions.GoldenTorizoToScrewAttack),
            },
            [RoomDefinitions.FastRipper] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.FastRipperToScrewAttack),
                DoorBlockExit.Physical(NorfairDoorDefinitions.FastRipperToFastPillarsSetup),
            },
            [RoomDefinitions.GoldenTorizoEnergyRefill] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.GoldenTorizoEnergyRefillToScrewAttack),
            },
            [RoomDefinitions.Ridley] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.RidleyToRidleyEnergyTank),
                DoorBlockExit.Physical(NorfairDoorDefinitions.RidleyToLowerNorfairFarming),
            },
            [RoomDefinitions.LowerNorfairFarming] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.LowerNorfairFarmingToRidley),
                DoorBlockExit.Physical(NorfairDoorDefinitions.LowerNorfairFarmingToPlowerhouse),
            },
            [RoomDefinitions.FastPillarsSetup] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.FastPillarsSetupToMainHall),
                DoorBlockExit.Physical(NorfairDoorDefinitions.FastPillarsSetupToMickeyMouse),
                DoorBlockExit.Physical(NorfairDoorDefinitions.FastPillarsSetupToMainHall),
                DoorBlockExit.Physical(NorfairDoorDefinitions.FastPillarsSetupToFastRipper),
                DoorBlockExit.Physical(NorfairDoorDefinitions.FastPillarsSetupToPillar),
            },
            [RoomDefinitions.MickeyMouse] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.MickeyMouseToFastPillarsSetup),
                DoorBlockExit.Physical(NorfairDoorDefinitions.MickeyMouseToWorstRoomInTheGame),
            },
            [RoomDefinitions.Pillar] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.PillarToFastPillarsSetup),
                DoorBlockExit.Physical(NorfairDoorDefinitions.PillarToWorstRoomInTheGame),
            },
            [RoomDefinitions.Plowerhouse] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.PlowerhouseToLowerNorfairFarming),
                DoorBlockExit.Physical(NorfairDoorDefinitions.PlowerhouseToMetalPirates),
            },
            [RoomDefinitions.WorstRoomInTheGame] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.WorstRoomInTheGameToMickeyMouse),
                DoorBlockExit.Physical(NorfairDoorDefinitions.WorstRoomInTheGameToAmphitheatre),
                DoorBlockExit.Physical(NorfairDoorDefinitions.WorstRoomInTheGameToPillar),
            },
            [RoomDefinitions.Amphitheatre] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.AmphitheatreToWorstRoomInTheGame),
                DoorBlockExit.Physical(NorfairDoorDefinitions.AmphitheatreToRedKihunterShaft),
            },
            [RoomDefinitions.LowerNorfairSpringBallMaze] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.LowerNorfairSpringBallMazeToThreeMusketeers),
                DoorBlockExit.Physical(NorfairDoorDefinitions.LowerNorfairSpringBallMazeToLowerNorfairFireflea),
                DoorBlockExit.Physical(NorfairDoorDefinitions.LowerNorfairSpringBallMazeToLowerNorfairEscapePowerBombs),
            },
            [RoomDefinitions.LowerNorfairEscapePowerBombs] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.LowerNorfairEscapePowerBombsToLowerNorfairFireflea),
                DoorBlockExit.Physical(NorfairDoorDefinitions.LowerNorfairEscapePowerBombsToLowerNorfairSpringBallMaze),
            },
            [RoomDefinitions.RedKihunterShaft] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.RedKihunterShaftToWasteland),
                DoorBlockExit.Physical(NorfairDoorDefinitions.RedKihunterShaftToAmphitheatre),
                DoorBlockExit.Physical(NorfairDoorDefinitions.RedKihunterShaftToLowerNorfairFireflea),
                DoorBlockExit.Physical(NorfairDoorDefinitions.RedKihunterShaftToLowerNorfairSave),
            },
            [RoomDefinitions.Wasteland] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.WastelandToMetalPirates),
                DoorBlockExit.Physical(NorfairDoorDefinitions.WastelandToRedKihunterShaft),
            },
            [RoomDefinitions.MetalPirates] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.MetalPiratesToPlowerhouse),
                DoorBlockExit.Physical(NorfairDoorDefinitions.MetalPiratesToWasteland),
            },
            [RoomDefinitions.ThreeMusketeers] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.ThreeMusketeersToSingleChamber),
                DoorBlockExit.Physical(NorfairDoorDefinitions.ThreeMusketeersToLowerNorfairSpringBallMaze),
            },
            [RoomDefinitions.RidleyEnergyTank] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.RidleyEnergyTankToRidley),
            },
            [RoomDefinitions.ScrewAttack] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.ScrewAttackToFastRipper),
                DoorBlockExit.Physical(NorfairDoorDefinitions.ScrewAttackToGoldenTorizoEnergyRefill),
                DoorBlockExit.Physical(NorfairDoorDefinitions.ScrewAttackToGoldenTorizo),
            },
            [RoomDefinitions.LowerNorfairFireflea] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.LowerNorfairFirefleaToLowerNorfairSpringBallMaze),
                DoorBlockExit.Physical(NorfairDoorDefinitions.LowerNorfairFirefleaToLowerNorfairEscapePowerBombs),
                DoorBlockExit.Physical(NorfairDoorDefinitions.LowerNorfairFirefleaToRedKihunterShaft),
            },
            [RoomDefinitions.LowerNorfairSave] = new[]
            {
                DoorBlockExit.Physical(NorfairDoorDefinitions.LowerNorfairSaveToRedKihunterShaft),
            },
            [RoomDefinitions.BowlingAlley] = new[]
            {
                DoorBlockExit.Physical(WreckedShipDoorDefinitions.BowlingAlleyToWestOcean),
                DoorBlockExit.Physical(WreckedShipDoorDefinitions.BowlingAlleyToPreBowling),
                DoorBlockExit.Physical(WreckedShipDoorDefinitions.BowlingAlleyToGravitySuit),
            },
            [RoomDefinitions.WreckedShipEntrance] = new[]
            {
                DoorBlockExit.Physical(WreckedShipDoorDefinitions.WreckedShipEntranceToWestOcean),
                DoorBlockExit.Physical(WreckedShipDoorDefinitions.WreckedShipEntranceToWreckedShipMainShaft),
            },
            [RoomDefinitions.Attic] = new[]
            {
                DoorBlockExit.Physical(WreckedShipDoorDefinitions.AtticToWreckedShipMainShaft),
                DoorBlockExit.Physical(WreckedShipDoorDefinitions.AtticToAssemblyLine),
                DoorBlockExit.Physical(WreckedShipDoorDefinitions.AtticToWestOcean),
            },
            [RoomDefinitions.AssemblyLine] = new[]
            {
                DoorBlockExit.Physical(WreckedShipDoorDefinitions.AssemblyLineToAttic),
            },
            [RoomDefinitions.WreckedShipMainShaft] = new[]
            {
                DoorBlockExit.Physical(WreckedShipDoorDefinitions.WreckedShipMainShaftToWreckedShipEntrance),
                DoorBlockExit.Physical(WreckedShipDoorDefinitions.WreckedShipMainShaftToSpongeBath),
                DoorBlockExit.Physical(WreckedShipDoorDefinitions.WreckedShipMainShaftToWreckedShipWestSuper),
                DoorBlockExit.Physical(WreckedShipDoorDefinitions.WreckedShipMainShaftToBasement),
                DoorBlockExit.Physical(WreckedShipDoorDefinitions.WreckedShipMainShaftToAttic),
                DoorBlockExit.Physical(WreckedShipDoorDefinitions.WreckedShipMainShaftToWreckedShipEastSuper),
                DoorBlockExit.Physical(WreckedShipDoorDefinitions.WreckedShipMainShaftToWreckedShipSave),
            },
            [RoomDefinitions.SpikyDeath] = new[]
            {
                DoorBlockExit.Physical(WreckedShipDoorDefinitions.SpikyDeathToSpongeBath),
                DoorBlockExit.Physical(WreckedShipDoorDefinitions.SpikyDeathToElectricDeath),
            },
            [RoomDefinitions.ElectricDeath] = new[]
            {
                DoorBlockExit.Physical(WreckedShipDoorDefinitions.ElectricDeathToEastOcean),
                DoorBlockExit.Physical(WreckedShipDoorDefinitions.ElectricDeathToSpikyDeath),
                DoorBlockExit.Physical(WreckedShipDoorDefinitions.ElectricDeathToWreckedShipEnergyTank),
            },
            [RoomDefinitions.WreckedShipEnergyTank] = new[]
            {
                DoorBlockExit.Physical(WreckedShipDoorDefinitions.WreckedShipEnergyTankToElectricDeath),
            },
            [RoomDefinitions.Basement] = new[]
            {
                DoorBlockExit.Physical(WreckedShipDoorDefinitions.BasementToWreckedShipMainShaft),
                DoorBlockExit.Physical(WreckedShipDoorDefinitions.BasementToWreckedShipMap),
                DoorBlockExit.Physical(WreckedShipDoorDefinitions.BasementToPhantoon),
            },
            [RoomDefinitions.WreckedShipMap] = new[]
            {
                DoorBlockExit.Physical(WreckedShipDoorDefinitions.WreckedShipMapToBasement),
            },
            [RoomDefinitions.Phantoon] = new[]
            {
                DoorBlockExit.Physical(WreckedShipDoorDefinitions.PhantoonToBasement),
            },
            [RoomDefinitions.SpongeBath] = new[]
            {
                DoorBlockExit.Physical(WreckedShipDoorDefinitions.SpongeBathToWreckedShipMainShaft),
                DoorBlockExit.Physical(WreckedShipDoorDefinitions.SpongeBathToSpikyDeath),
            },
            [RoomDefinitions.WreckedShipWestSuper] = new[]
            {
                DoorBlockExit.Physical(WreckedShipDoorDefinitions.WreckedShipWestSuperToWreckedShipMainShaft),
            },
            [RoomDefinitions.WreckedShipEastSuper] = new[]
            {
                DoorBlockExit.Physical(WreckedShipDoorDefinitions.WreckedShipEastSuperToWreckedShipMainShaft),
            },
            [RoomDefinitions.GravitySuit] = new[]
            {
                DoorBlockExit.Physical(WreckedShipDoorDefinitions.GravitySuitToWestOcean),
                DoorBlockExit.Physical(WreckedShipDoorDefinitions.GravitySuitToBowlingAlley),
            },
            [RoomDefinitions.WreckedShipSave] = new[]
            {
                DoorBlockExit.Physical(WreckedShipDoorDefinitions.WreckedShipSaveToWreckedShipMainShaft),
            },
            [RoomDefinitions.GlassTunnelSave] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.GlassTunnelSaveToGlassTunnel),
            },
            [RoomDefinitions.GlassTunnel] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.GlassTunnelToMainStreet),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.GlassTunnelToWestTunnel),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.GlassTunnelToEastTunnel),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.GlassTunnelToGlassTunnelSave),
            },
            [RoomDefinitions.WestTunnel] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.WestTunnelToGlassTunnel),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.WestTunnelToBelowSpazer),
            },
            [RoomDefinitions.EastTunnel] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.EastTunnelToGlassTunnel),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.EastTunnelToWarehouseEntrance),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.EastTunnelToCrabHole),
            },
            [RoomDefinitions.MainStreet] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.MainStreetToGlassTunnel),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.MainStreetToCrabTunnel),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.MainStreetToFishTank),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.MainStreetToMtEverestUpper),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.MainStreetToMtEverestLower),
            },
            [RoomDefinitions.FishTank] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.FishTankToMainStreet),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.FishTankToMamaTurtle),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.FishTankToMtEverestLeft),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.FishTankToMtEverestRight),
            },
            [RoomDefinitions.MamaTurtle] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.MamaTurtleToFishTank),
            },
            [RoomDefinitions.CrabTunnel] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.CrabTunnelToMainStreet),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.CrabTunnelToCrabHole),
            },
            [RoomDefinitions.MtEverest] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.MtEverestToRedFish),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.MtEverestToMainStreetUpper),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.MtEverestToFishTankLeft),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.MtEverestToFishTankRight),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.MtEverestToMainStreetLower),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.MtEverestToCrabShaft),
            },
            [RoomDefinitions.RedFish] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.RedFishToMtEverest),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.RedFishToCaterpillar),
            },
            [RoomDefinitions.WateringHole] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.WateringHoleToNorthwestMaridiaBug),
            },
            [RoomDefinitions.NorthwestMaridiaBug] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.NorthwestMaridiaBugToWateringHole),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.NorthwestMaridiaBugToPseudoPlasmaSpark),
            },
            [RoomDefinitions.CrabShaft] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.CrabShaftToMtEverest),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.CrabShaftToPseudoPlasmaSpark),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.CrabShaftToAqueduct),
            },
            [RoomDefinitions.PseudoPlasmaSpark] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.PseudoPlasmaSparkToNorthwestMaridiaBug),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.PseudoPlasmaSparkToCrabShaft),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.PseudoPlasmaSparkToPlasmaSpark),
            },
            [RoomDefinitions.CrabHole] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.CrabHoleToCrabTunnel),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.CrabHoleToWestSandHallTunnel),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.CrabHoleToEastTunnel),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.CrabHoleToMaridiaMap),
            },
            [RoomDefinitions.WestSandHallTunnel] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.WestSandHallTunnelToCrabHole),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.WestSandHallTunnelToWestSandHall),
            },
            [RoomDefinitions.PlasmaTutorial] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.PlasmaTutorialToKassiuz),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.PlasmaTutorialToPlasma),
            },
            [RoomDefinitions.Plasma] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.PlasmaToPlasmaTutorial),
            },
            [RoomDefinitions.ThreadTheNeedle] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.ThreadTheNeedleToBugSandHole),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.ThreadTheNeedleToMaridiaElevator),
            },
            [RoomDefinitions.MaridiaElevator] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.MaridiaElevatorToThreadTheNeedle),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.MaridiaElevatorToForgottenHighwaySave),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.MaridiaElevatorToForgottenHighwayElevator),
                DoorBlockExit.ElevatorRide,
            },
            [RoomDefinitions.PlasmaSpark] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.PlasmaSparkToButterfly),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.PlasmaSparkToToilet),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.PlasmaSparkToKassiuz),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.PlasmaSparkToBugSandHole),
            },
            [RoomDefinitions.Kassiuz] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.KassiuzToPlasmaSpark),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.KassiuzToPlasmaTutorial),
            },
            [RoomDefinitions.MaridiaMap] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.MaridiaMapToCrabHole),
            },
            [RoomDefinitions.ForgottenHighwaySave] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.ForgottenHighwaySaveToMaridiaElevator),
            },
            [RoomDefinitions.Toilet] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.ToiletToOasis),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.ToiletToPlasmaSpark),
            },
            [RoomDefinitions.BugSandHole] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.BugSandHoleToThreadTheNeedle),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.BugSandHoleToPlasmaBeachQuicksand),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.BugSandHoleToPlasmaSpark),
            },
            [RoomDefinitions.WestSandHall] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.WestSandHallToWestSandHallTunnel),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.WestSandHallToOasis),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.WestSandHallToWestSandHole),
            },
            [RoomDefinitions.Oasis] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.OasisToWestSandHall),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.OasisToEastSandHall),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.OasisToToilet),
            },
            [RoomDefinitions.EastSandHall] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.EastSandHallToOasis),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.EastSandHallToPants),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.EastSandHallToEastSandHole),
            },
            [RoomDefinitions.WestSandHole] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.WestSandHoleToWestAqueductQuicksand),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.WestSandHoleToWestSandHall),
            },
            [RoomDefinitions.EastSandHole] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.EastSandHoleToEastAqueductQuicksand),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.EastSandHoleToEastSandHall),
            },
            [RoomDefinitions.WestAqueductQuicksand] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.WestAqueductQuicksandToAqueduct),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.WestAqueductQuicksandToWestSandHole),
            },
            [RoomDefinitions.EastAqueductQuicksand] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.EastAqueductQuicksandToAqueduct),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.EastAqueductQuicksandToEastSandHole),
            },
            [RoomDefinitions.Aqueduct] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.AqueductToCrabShaft),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.AqueductToWestAqueductQuicksand),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.AqueductToEastAqueductQuicksand),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.AqueductToBotwoonHallway),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.AqueductToBelowBotwoonEnergyTank),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.AqueductToAqueductSave),
            },
            [RoomDefinitions.Butterfly] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.ButterflyToPlasmaSpark),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.ButterflyToWestCactusAlley),
            },
            [RoomDefinitions.BotwoonHallway] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.BotwoonHallwayToAqueduct),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.BotwoonHallwayToBotwoon),
            },
            [RoomDefinitions.Pants] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.PantsToEastSandHall),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.PantsToEastPants),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.PantsToShaktool),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.PantsToPants),
            },
            [RoomDefinitions.EastPants] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.EastPantsToPants),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.EastPantsToShaktool),
            },
            [RoomDefinitions.Springball] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.SpringballToShaktool),
            },
            [RoomDefinitions.BelowBotwoonEnergyTank] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.BelowBotwoonEnergyTankToAqueduct),
            },
            [RoomDefinitions.Colosseum] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.ColosseumToHalfieClimb),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.ColosseumToDraygonSave),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.ColosseumToThePrecious),
            },
            [RoomDefinitions.AqueductSave] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.AqueductSaveToAqueduct),
            },
            [RoomDefinitions.ThePrecious] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.ThePreciousToColosseum),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.ThePreciousToDraygon),
            },
            [RoomDefinitions.BotwoonEnergyTank] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.BotwoonEnergyTankToBotwoon),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.BotwoonEnergyTankToBotwoonQuicksandRight),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.BotwoonEnergyTankToBotwoonQuicksandLeft),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.BotwoonEnergyTankToHalfieClimb),
            },
            [RoomDefinitions.DraygonSave] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.DraygonSaveToMaridiaEnergyRefill),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.DraygonSaveToColosseum),
            },
            [RoomDefinitions.MaridiaMissileRefill] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.MaridiaMissileRefillToHalfieClimb),
            },
            [RoomDefinitions.PlasmaBeachQuicksand] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.PlasmaBeachQuicksandToButterfly),
            },
            [RoomDefinitions.BotwoonQuicksand] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.BotwoonQuicksandToBelowBotwoonEnergyTankLeft),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.BotwoonQuicksandToBelowBotwoonEnergyTankRight),
            },
            [RoomDefinitions.Shaktool] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.ShaktoolToEastPants),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.ShaktoolToSpringball),
            },
            [RoomDefinitions.HalfieClimb] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.HalfieClimbToBotwoonEnergyTank),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.HalfieClimbToColosseum),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.HalfieClimbToMaridiaMissileRefill),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.HalfieClimbToEastCactusAlley),
            },
            [RoomDefinitions.Botwoon] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.BotwoonToBotwoonHallway),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.BotwoonToBotwoonEnergyTank),
            },
            [RoomDefinitions.SpaceJump] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.SpaceJumpToDraygon),
            },
            [RoomDefinitions.MaridiaEnergyRefill] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.MaridiaEnergyRefillToDraygonSave),
            },
            [RoomDefinitions.WestCactusAlley] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.WestCactusAlleyToButterfly),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.WestCactusAlleyToEastCactusAlley),
            },
            [RoomDefinitions.EastCactusAlley] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.EastCactusAlleyToWestCactusAlley),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.EastCactusAlleyToHalfieClimb),
            },
            [RoomDefinitions.Draygon] = new[]
            {
                DoorBlockExit.Physical(MaridiaDoorDefinitions.DraygonToThePrecious),
                DoorBlockExit.Physical(MaridiaDoorDefinitions.DraygonToSpaceJump),
            },
            [RoomDefinitions.TourianFirst] = new[]
            {
                DoorBlockExit.Physical(TourianDoorDefinitions.TourianFirstToMetroids1),
                DoorBlockExit.Physical(TourianDoorDefinitions.TourianFirstToStatues),
                DoorBlockExit.ElevatorRide,
                DoorBlockExit.Physical(TourianDoorDefinitions.TourianFirstToUpperTourianSave),
            },
            [RoomDefinitions.Metroids1] = new[]
            {
                DoorBlockExit.Physical(TourianDoorDefinitions.Metroids1ToTourianFirst),
                DoorBlockExit.Physical(TourianDoorDefinitions.Metroids1ToMetroids2),
            },
            [RoomDefinitions.Metroids2] = new[]
            {
                DoorBlockExit.Physical(TourianDoorDefinitions.Metroids2ToMetroids1),
                DoorBlockExit.Physical(TourianDoorDefinitions.Metroids2ToMetroids3),
            },
            [RoomDefinitions.Metroids3] = new[]
            {
                DoorBlockExit.Physical(TourianDoorDefinitions.Metroids3ToMetroids2),
                DoorBlockExit.Physical(TourianDoorDefinitions.Metroids3ToMetroids4),
            },
            [RoomDefinitions.Metroids4] = new[]
            {
                DoorBlockExit.Physical(TourianDoorDefinitions.Metroids4ToMetroids3),
                DoorBlockExit.Physical(TourianDoorDefinitions.Metroids4ToBlueHopper),
            },
            [RoomDefinitions.BlueHopper] = new[]
            {
                DoorBlockExit.Physical(TourianDoorDefinitions.BlueHopperToMetroids4),
                DoorBlockExit.Physical(TourianDoorDefinitions.BlueHopperToDustTorizo),
            },
            [RoomDefinitions.DustTorizo] = new[]
            {
                DoorBlockExit.Physical(TourianDoorDefinitions.DustTorizoToBlueHopper),
                DoorBlockExit.Physical(TourianDoorDefinitions.DustTorizoToBigBoy),
            },
            [RoomDefinitions.BigBoy] = new[]
            {
                DoorBlockExit.Physical(TourianDoorDefinitions.BigBoyToDustTorizo),
                DoorBlockExit.Physical(TourianDoorDefinitions.BigBoyToSeaweed),
            },
            [RoomDefinitions.Seaweed] = new[]
            {
                DoorBlockExit.Physical(TourianDoorDefinitions.SeaweedToBigBoy),
                DoorBlockExit.Physical(TourianDoorDefinitions.SeaweedToTourianEyeDoor),
                DoorBlockExit.Physical(TourianDoorDefinitions.SeaweedToTourianRecharge),
            },
            [RoomDefinitions.TourianRecharge] = new[]
            {
                DoorBlockExit.Physical(TourianDoorDefinitions.TourianRechargeToSeaweed),
            },
            [RoomDefinitions.MotherBrain] = new[]
            {
                DoorBlockExit.Physical(TourianDoorDefinitions.MotherBrainToRinkaShaft),
                DoorBlockExit.Physical(TourianDoorDefinitions.MotherBrainToTourianEscape1),
            },
            [RoomDefinitions.TourianEyeDoor] = new[]
            {
                DoorBlockExit.Physical(TourianDoorDefinitions.TourianEyeDoorToSeaweed),
                DoorBlockExit.Physical(TourianDoorDefinitions.TourianEyeDoorToRinkaShaft),
            },
            [RoomDefinitions.RinkaShaft] = new[]
            {
                DoorBlockExit.Physical(TourianDoorDefinitions.RinkaShaftToTourianEyeDoor),
                DoorBlockExit.Physical(TourianDoorDefinitions.RinkaShaftToMotherBrainSave),
                DoorBlockExit.Physical(TourianDoorDefinitions.RinkaShaftToMotherBrain),
            },
            [RoomDefinitions.MotherBrainSave] = new[]
            {
                DoorBlockExit.Physical(TourianDoorDefinitions.MotherBrainSaveToRinkaShaft),
            },
            [RoomDefinitions.TourianEscape1] = new[]
            {
                DoorBlockExit.Physical(TourianDoorDefinitions.TourianEscape1ToMotherBrain),
                DoorBlockExit.Physical(TourianDoorDefinitions.TourianEscape1ToTourianEscape2),
            },
            [RoomDefinitions.TourianEscape2] = new[]
            {
                DoorBlockExit.Physical(TourianDoorDefinitions.TourianEscape2ToTourianEscape1),
                DoorBlockExit.Physical(TourianDoorDefinitions.TourianEscape2ToTourianEscape3),
            },
            [RoomDefinitions.TourianEscape3] = new[]
            {
                DoorBlockExit.Physical(TourianDoorDefinitions.TourianEscape3ToTourianEscape2),
                DoorBlockExit.Physical(TourianDoorDefinitions.TourianEscape3ToTourianEscape4),
            },
            [RoomDefinitions.TourianEscape4] = new[]
            {
                DoorBlockExit.Physical(TourianDoorDefinitions.TourianEscape4ToTourianEscape3),
                DoorBlockExit.Physical(TourianDoorDefinitions.TourianEscape4ToClimb),
            },
            [RoomDefinitions.UpperTourianSave] = new[]
            {
                DoorBlockExit.Physical(TourianDoorDefinitions.UpperTourianSaveToTourianFirst),
            },
            [RoomDefinitions.CeresElevator] = new[]
            {
                DoorBlockExit.Physical(CeresDoorDefinitions.CeresElevatorToFallingTile),
            },
            [RoomDefinitions.FallingTile] = new[]
            {
                DoorBlockExit.Physical(CeresDoorDefinitions.FallingTileToCeresElevator),
                DoorBlockExit.Physical(CeresDoorDefinitions.FallingTileToMagnetStairs),
            },
            [RoomDefinitions.MagnetStairs] = new[]
            {
                DoorBlockExit.Physical(CeresDoorDefinitions.MagnetStairsToFallingTile),
                DoorBlockExit.Physical(CeresDoorDefinitions.MagnetStairsToDeadScientist),
            },
            [RoomDefinitions.DeadScientist] = new[]
            {
                DoorBlockExit.Physical(CeresDoorDefinitions.DeadScientistToMagnetStairs),
                DoorBlockExit.Physical(CeresDoorDefinitions.DeadScientistToCeresRidleyHallway),
            },
            [RoomDefinitions.CeresRidleyHallway] = new[]
            {
                DoorBlockExit.Physical(CeresDoorDefinitions.CeresRidleyHallwayToDeadScientist),
                DoorBlockExit.Physical(CeresDoorDefinitions.CeresRidleyHallwayToCeresRidley),
            },
            [RoomDefinitions.CeresRidley] = new[]
            {
                DoorBlockExit.Physical(CeresDoorDefinitions.CeresRidley),
            },
        };
}
