namespace SuperMetroid.Core.Rooms.RoomObjects;

internal static partial class RoomObjectPopulationDefinitions
{
    private static readonly bool __StateCatalogInitialized;

    public static RoomObjectPopulation LandingSiteBeforeTimebomb { get; }

    public static RoomObjectPopulation LandingSiteWhenZebesTimebombSet { get; }

    public static RoomObjectPopulation GauntletEntrance { get; }

    public static RoomObjectPopulation ParlorBeforeTimebomb { get; }

    public static RoomObjectPopulation ParlorWhenZebesTimebombSet { get; }

    public static RoomObjectPopulation CrateriaPowerBombs { get; }

    public static RoomObjectPopulation CrateriaSave { get; }

    public static RoomObjectPopulation WestOcean { get; }

    public static RoomObjectPopulation BowlingAlleyPath { get; }

    public static RoomObjectPopulation CrateriaKihunter { get; }

    public static RoomObjectPopulation ForgottenHighwayElevator { get; }

    public static RoomObjectPopulation EastOcean { get; }

    public static RoomObjectPopulation ForgottenHighwayKagos { get; }

    public static RoomObjectPopulation CrabMaze { get; }

    public static RoomObjectPopulation ForgottenHighwayElbow { get; }

    public static RoomObjectPopulation CrateriaTube { get; }

    public static RoomObjectPopulation Moat { get; }

    public static RoomObjectPopulation RedBrinstarElevator { get; }

    public static RoomObjectPopulation GauntletEnergyTank { get; }

    public static RoomObjectPopulation PreBowling { get; }

    public static RoomObjectPopulation ClimbBeforeTimebomb { get; }

    public static RoomObjectPopulation ClimbWhenZebesTimebombSet { get; }

    public static RoomObjectPopulation PitDefault { get; }

    public static RoomObjectPopulation PitWithMorphBallAndMissiles { get; }

    public static RoomObjectPopulation ElevatorToBlueBrinstar { get; }

    public static RoomObjectPopulation BombTorizoBeforeTimebomb { get; }

    public static RoomObjectPopulation BombTorizoWhenZebesTimebombSet { get; }

    public static RoomObjectPopulation FlywayBeforeTimebomb { get; }

    public static RoomObjectPopulation FlywayWhenZebesTimebombSet { get; }

    public static RoomObjectPopulation PreMapFlyway { get; }

    public static RoomObjectPopulation Terminator { get; }

    public static RoomObjectPopulation GreenBrinstarElevator { get; }

    public static RoomObjectPopulation LowerMushrooms { get; }

    public static RoomObjectPopulation CrateriaMap { get; }

    public static RoomObjectPopulation GreenPiratesShaft { get; }

    public static RoomObjectPopulation CrateriaSuper { get; }

    public static RoomObjectPopulation FinalMissileBombwayDefault { get; }

    public static RoomObjectPopulation FinalMissileBombwayWhenZebesAwake { get; }

    public static RoomObjectPopulation FinalMissileDefault { get; }

    public static RoomObjectPopulation FinalMissileWhenZebesAwake { get; }

    public static RoomObjectPopulation GreenBrinstarMainShaft { get; }

    public static RoomObjectPopulation SporeSpawnSuper { get; }

    public static RoomObjectPopulation BrinstarPreMap { get; }

    public static RoomObjectPopulation EarlySupers { get; }

    public static RoomObjectPopulation BrinstarReserveTank { get; }

    public static RoomObjectPopulation GreenBrinstarMap { get; }

    public static RoomObjectPopulation GreenBrinstarFirefleas { get; }

    public static RoomObjectPopulation GreenBrinstarMissileRefill { get; }

    public static RoomObjectPopulation Dachora { get; }

    public static RoomObjectPopulation BigPink { get; }

    public static RoomObjectPopulation SporeSpawnKihunters { get; }

    public static RoomObjectPopulation SporeSpawn { get; }

    public static RoomObjectPopulation PinkBrinstarPowerBombs { get; }

    public static RoomObjectPopulation GreenHillZone { get; }

    public static RoomObjectPopulation MorphBallDefault { get; }

    public static RoomObjectPopulation MorphBallWhenZebesAwake { get; }

    public static RoomObjectPopulation ConstructionZone { get; }

    public static RoomObjectPopulation BlueBrinstarEnergyTank { get; }

    public static RoomObjectPopulation NoobBridge { get; }

    public static RoomObjectPopulation GreenBrinstarBeetoms { get; }

    public static RoomObjectPopulation EtecoonEnergyTank { get; }

    public static RoomObjectPopulation EtecoonSuper { get; }

    public static RoomObjectPopulation DachoraEnergyRefill { get; }

    public static RoomObjectPopulation SporeSpawnFarming { get; }

    public static RoomObjectPopulation WaterwayEnergyTank { get; }

    public static RoomObjectPopulation FirstMissile { get; }

    public static RoomObjectPopulation PinkBrinstarHoppers { get; }

    public static RoomObjectPopulation HopperEnergyTank { get; }

    public static RoomObjectPopulation BigPinkSaveRoom { get; }

    public static RoomObjectPopulation BlueBrinstarBoulders { get; }

    public static RoomObjectPopulation BillyMays { get; }

    public static RoomObjectPopulation GreenBrinstarSave { get; }

    public static RoomObjectPopulation EtecoonSave { get; }

    public static RoomObjectPopulation RedTower { get; }

    public static RoomObjectPopulation RedBrinstarFirefleas { get; }

    public static RoomObjectPopulation XrayScope { get; }

    public static RoomObjectPopulation Hellway { get; }

    public static RoomObjectPopulation Caterpillar { get; }

    public static RoomObjectPopulation BetaPowerBomb { get; }

    public static RoomObjectPopulation AlphaPowerBomb { get; }

    public static RoomObjectPopulation SkreeBoost { get; }

    public static RoomObjectPopulation BelowSpazer { get; }

    public static RoomObjectPopulation Spazer { get; }

    public static RoomObjectPopulation WarehouseZeela { get; }

    public static RoomObjectPopulation WarehouseEnergyTank { get; }

    public static RoomObjectPopulation WarehouseKihunter { get; }

    public static RoomObjectPopulation MiniKraid { get; }

    public static RoomObjectPopulation KraidEyeDoor { get; }

    public static RoomObjectPopulation Kraid { get; }

    public static RoomObjectPopulation StatuesHallway { get; }

    public static RoomObjectPopulation RedTowerRefill { get; }

    public static RoomObjectPopulation KraidRefill { get; }

    public static RoomObjectPopulation Statues { get; }

    public static RoomObjectPopulation WarehouseEntrance { get; }

    public static RoomObjectPopulation VariaSuit { get; }

    public static RoomObjectPopulation WarehouseSave { get; }

    public static RoomObjectPopulation RedBrinstarSave { get; }

    public static RoomObjectPopulation IceBeamAcid { get; }

    public static RoomObjectPopulation Cathedral { get; }

    public static RoomObjectPopulation CathedralEntrance { get; }

    public static RoomObjectPopulation BusinessCenter { get; }

    public static RoomObjectPopulation IceBeamGate { get; }

    public static RoomObjectPopulation IceBeamTutorial { get; }

    public static RoomObjectPopulation IceBeam { get; }

    public static RoomObjectPopulation IceBeamSnake { get; }

    public static RoomObjectPopulation CrumbleShaft { get; }

    public static RoomObjectPopulation CrocomireSpeedway { get; }

    public static RoomObjectPopulation Crocomire { get; }

    public static RoomObjectPopulation HiJumpBoots { get; }

    public static RoomObjectPopulation CrocomireEscape { get; }

    public static RoomObjectPopulation HiJumpEnergyTank { get; }

    public static RoomObjectPopulation PostCrocomireFarming { get; }

    public static RoomObjectPopulation PostCrocomireSave { get; }

    public static RoomObjectPopulation PostCrocomirePowerBombs { get; }

    public static RoomObjectPopulation PostCrocomireShaft { get; }

    public static RoomObjectPopulation PostCrocomireMissile { get; }

    public static RoomObjectPopulation GrappleTutorial3 { get; }

    public static RoomObjectPopulation PostCrocomireJump { get; }

    public static RoomObjectPopulation GrappleTutorial2 { get; }

    public static RoomObjectPopulation GrappleTutorial1 { get; }

    public static RoomObjectPopulation GrappleBeam { get; }

    public static RoomObjectPopulation NorfairReserveTank { get; }

    public static RoomObjectPopulation GreenBubblesMissiles { get; }

    public static RoomObjectPopulation BubbleMountain { get; }

    public static RoomObjectPopulation SpeedBoosterHall { get; }

    public static RoomObjectPopulation SpeedBooster { get; }

    public static RoomObjectPopulation SingleChamber { get; }

    public static RoomObjectPopulation DoubleChamber { get; }

    public static RoomObjectPopulation WaveBeam { get; }

    public static RoomObjectPopulation SpikyPlatformsTunnel { get; }

    public static RoomObjectPopulation Volcano { get; }

    public static RoomObjectPopulation KronicBoost { get; }

    public static RoomObjectPopulation MagdolliteTunnel { get; }

    public static RoomObjectPopulation PurpleShaft { get; }

    public static RoomObjectPopulation LavaDive { get; }

    public static RoomObjectPopulation LowerNorfairElevator { get; }

    public static RoomObjectPopulation UpperNorfairFarming { get; }

    public static RoomObjectPopulation RisingTide { get; }

    public static RoomObjectPopulation AcidSnakesTunnel { get; }

    public static RoomObjectPopulation SpikyAcidSnakesTunnel { get; }

    public static RoomObjectPopulation UpperNorfairRefill { get; }

    public static RoomObjectPopulation PurpleFarming { get; }

    public static RoomObjectPopulation BatCave { get; }

    public static RoomObjectPopulation NorfairMap { get; }

    public static RoomObjectPopulation BubbleMountainSave { get; }

    public static RoomObjectPopulation FrogSpeedway { get; }

    public static RoomObjectPopulation RedPirateShaft { get; }

    public static RoomObjectPopulation FrogSave { get; }

    public static RoomObjectPopulation CrocomireSave { get; }

    public static RoomObjectPopulation LowerNorfairElevatorSave { get; }

    public static RoomObjectPopulation AcidStatue { get; }

    public static RoomObjectPopulation MainHall { get; }

    public static RoomObjectPopulation GoldenTorizo { get; }

    public static RoomObjectPopulation FastRipper { get; }

    public static RoomObjectPopulation GoldenTorizoEnergyRefill { get; }

    public static RoomObjectPopulation Ridley { get; }

    public static RoomObjectPopulation LowerNorfairFarming { get; }

    public static RoomObjectPopulation FastPillarsSetup { get; }

    public static RoomObjectPopulation MickeyMouse { get; }

    public static RoomObjectPopulation Pillar { get; }

    public static RoomObjectPopulation Plowerhouse { get; }

    public static RoomObjectPopulation WorstRoomInTheGame { get; }

    public static RoomObjectPopulation Amphitheatre { get; }

    public static RoomObjectPopulation LowerNorfairSpringBallMaze { get; }

    public static RoomObjectPopulation LowerNorfairEscapePowerBombs { get; }

    public static RoomObjectPopulation RedKihunterShaft { get; }

    public static RoomObjectPopulation Wasteland { get; }

    public static RoomObjectPopulation MetalPirates { get; }

    public static RoomObjectPopulation ThreeMusketeers { get; }

    public static RoomObjectPopulation RidleyEnergyTank { get; }

    public static RoomObjectPopulation ScrewAttack { get; }

    public static RoomObjectPopulation LowerNorfairFireflea { get; }

    public static RoomObjectPopulation LowerNorfairSave { get; }

    public static RoomObjectPopulation BowlingAlleyDefault { get; }

    public static RoomObjectPopulation WreckedShipEntranceDefault { get; }

    public static RoomObjectPopulation AtticDefault { get; }

    public static RoomObjectPopulation AssemblyLineDefault { get; }

    public static RoomObjectPopulation WreckedShipMainShaft { get; }

    public static RoomObjectPopulation SpikyDeathDefault { get; }

    public static RoomObjectPopulation ElectricDeathDefault { get; }

    public static RoomObjectPopulation WreckedShipEnergyTankDefault { get; }

    public static RoomObjectPopulation BasementDefault { get; }

    public static RoomObjectPopulation WreckedShipMapDefault { get; }

    public static RoomObjectPopulation Phantoon { get; }

    public static RoomObjectPopulation SpongeBathDefault { get; }

    public static RoomObjectPopulation WreckedShipWestSuperDefault { get; }

    public static RoomObjectPopulation WreckedShipEastSuperDefault { get; }

    public static RoomObjectPopulation GravitySuitAndWreckedShipSavePoweredDown { get; }

    public static RoomObjectPopulation WreckedShipSaveWhenAreaBossDead { get; }

    public static RoomObjectPopulation BowlingAlleyWhenAreaBossDead { get; }

    public static RoomObjectPopulation WreckedShipEntranceWhenAreaBossDead { get; }

    public static RoomObjectPopulation AtticWhenAreaBossDead { get; }

    public static RoomObjectPopulation AssemblyLineWhenAreaBossDead { get; }

    public static RoomObjectPopulation SpikyDeathWhenAreaBossDead { get; }

    public static RoomObjectPopulation ElectricDeathWhenAreaBossDead { get; }

    public static RoomObjectPopulation WreckedShipEnergyTankWhenAreaBossDead { get; }

    public static RoomObjectPopulation BasementWhenAreaBossDead { get; }

    public static RoomObjectPopulation WreckedShipMapWhenAreaBossDead { get; }

    public static RoomObjectPopulation SpongeBathWhenAreaBossDead { get; }

    public static RoomObjectPopulation WreckedShipWestSuperWhenAreaBossDead { get; }

    public static RoomObjectPopulation WreckedShipEastSuperWhenAreaBossDead { get; }

    public static RoomObjectPopulation GravitySuitWhenAreaBossDead { get; }

    public static RoomObjectPopulation GlassTunnelSave { get; }

    public static RoomObjectPopulation GlassTunnel { get; }

    public static RoomObjectPopulation WestTunnel { get; }

    public static RoomObjectPopulation EastTunnel { get; }

    public static RoomObjectPopulation MainStreet { get; }

    public static RoomObjectPopulation FishTank { get; }

    public static RoomObjectPopulation MamaTurtle { get; }

    public static RoomObjectPopulation CrabTunnel { get; }

    public static RoomObjectPopulation MtEverest { get; }

    public static RoomObjectPopulation RedFish { get; }

    public static RoomObjectPopulation WateringHole { get; }

    public static RoomObjectPopulation NorthwestMaridiaBug { get; }

    public static RoomObjectPopulation CrabShaft { get; }

    public static RoomObjectPopulation PseudoPlasmaSpark { get; }

    public static RoomObjectPopulation CrabHole { get; }

    public static RoomObjectPopulation WestSandHallTunnel { get; }

    public static RoomObjectPopulation PlasmaTutorial { get; }

    public static RoomObjectPopulation Plasma { get; }

    public static RoomObjectPopulation ThreadTheNeedle { get; }

    public static RoomObjectPopulation MaridiaElevator { get; }

    public static RoomObjectPopulation PlasmaSpark { get; }

    public static RoomObjectPopulation Kassiuz { get; }

    public static RoomObjectPopulation MaridiaMap { get; }

    public static RoomObjectPopulation ForgottenHighwaySave { get; }

    public static RoomObjectPopulation Toilet { get; }

    public static RoomObjectPopulation BugSandHole { get; }

    public static RoomObjectPopulation WestSandHall { get; }

    public static RoomObjectPopulation Oasis { get; }

    public static RoomObjectPopulation EastSandHall { get; }

    public static RoomObjectPopulation WestSandHole { get; }

    public static RoomObjectPopulation EastSandHole { get; }

    public static RoomObjectPopulation WestAqueductQuicksand { get; }

    public static RoomObjectPopulation EastAqueductQuicksand { get; }

    public static RoomObjectPopulation Aqueduct { get; }

    public static RoomObjectPopulation Butterfly { get; }

    public static RoomObjectPopulation BotwoonHallway { get; }

    public static RoomObjectPopulation Pants { get; }

    public static RoomObjectPopulation EastPants { get; }

    public static RoomObjectPopulation Springball { get; }

    public static RoomObjectPopulation BelowBotwoonEnergyTank { get; }

    public static RoomObjectPopulation Colosseum { get; }

    public static RoomObjectPopulation AqueductSave { get; }

    public static RoomObjectPopulation ThePrecious { get; }

    public static RoomObjectPopulation BotwoonEnergyTank { get; }

    public static RoomObjectPopulation DraygonSave { get; }

    public static RoomObjectPopulation MaridiaMissileRefill { get; }

    public static RoomObjectPopulation PlasmaBeachQuicksand { get; }

    public static RoomObjectPopulation BotwoonQuicksand { get; }

    public static RoomObjectPopulation Shaktool { get; }

    public static RoomObjectPopulation HalfieClimb { get; }

    public static RoomObjectPopulation Botwoon { get; }

    public static RoomObjectPopulation SpaceJump { get; }

    public static RoomObjectPopulation MaridiaEnergyRefill { get; }

    public static RoomObjectPopulation WestCactusAlley { get; }

    public static RoomObjectPopulation EastCactusAlley { get; }

    public static RoomObjectPopulation Draygon { get; }

    public static RoomObjectPopulation TourianFirst { get; }

    public static RoomObjectPopulation Metroids1 { get; }

    public static RoomObjectPopulation Metroids2 { get; }

    public static RoomObjectPopulation Metroids3 { get; }

    public static RoomObjectPopulation Metroids4 { get; }

    public static RoomObjectPopulation BlueHopper { get; }

    public static RoomObjectPopulation DustTorizo { get; }

    public static RoomObjectPopulation BigBoy { get; }

    public static RoomObjectPopulation Seaweed { get; }

    public static RoomObjectPopulation TourianRecharge { get; }

    public static RoomObjectPopulation MotherBrain { get; }

    public static RoomObjectPopulation TourianEyeDoor { get; }

    public static RoomObjectPopulation RinkaShaft { get; }

    public static RoomObjectPopulation MotherBrainSave { get; }

    public static RoomObjectPopulation TourianEscape1 { get; }

    public static RoomObjectPopulation TourianEscape2 { get; }

    public static RoomObjectPopulation TourianEscape3 { get; }

    public static RoomObjectPopulation TourianEscape4 { get; }

    public static RoomObjectPopulation UpperTourianSave { get; }

    public static RoomObjectPopulation CeresElevator { get; }

    public static RoomObjectPopulation FallingTile { get; }

    public static RoomObjectPopulation MagnetStairs { get; }

    public static RoomObjectPopulation DeadScientist { get; }

    public static RoomObjectPopulation CeresRidleyHallway { get; }

    public static RoomObjectPopulation CeresRidley { get; }
}
