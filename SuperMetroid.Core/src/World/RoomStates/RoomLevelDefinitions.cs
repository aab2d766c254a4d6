/*
 * Sets up a fixed catalogue of room level identifiers, one public static get-only property per
 * entry, each built by passing a text name to the RoomLevelId constructor. Callers read an entry
 * as RoomLevelDefinitions.LandingSite and so on; nothing here looks anything up by string, so the
 * properties themselves are the whole interface. All the initializers run when the static class is
 * initialized, and each property then returns that same instance on every read, so no call order
 * is needed. In every entry the string matches the property name exactly, and because C# forbids
 * two members with one name, no two strings here repeat either.
 */
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.World.RoomStates;

public static partial class RoomLevelDefinitions
{
    /// <summary>
    /// The property has no setter, so this initializer is the only place its value is set; the
    /// target-typed new takes RoomLevelId from the declared property type, and the runtime runs the
    /// static initializers once, guarded against concurrent first access, before any property value
    /// is handed out.
    /// </summary>
    public static RoomLevelId LandingSite { get; } = new("LandingSite");
    /// <summary>
    /// Reading GauntletEntrance twice yields the same reference both times, while a separately
    /// constructed new("GauntletEntrance") elsewhere is a different object, and whether it counts
    /// as equal to this one depends on how RoomLevelId defines equality, not on anything in this
    /// class.
    /// </summary>
    public static RoomLevelId GauntletEntrance { get; } = new("GauntletEntrance");
    public static RoomLevelId Parlor { get; } = new("Parlor");
    public static RoomLevelId CrateriaPowerBombs { get; } = new("CrateriaPowerBombs");
    /// <summary>
    /// This entry, SaveRoomDoorOnLeft and SaveRoomDoorsOnBothSides differ only in the wording about
    /// doors; each is its own instance with its own string, and none refers to or derives from
    /// another.
    /// </summary>
    public static RoomLevelId SaveRoomDoorOnRight { get; } = new("SaveRoomDoorOnRight");
    public static RoomLevelId WestOcean { get; } = new("WestOcean");
    public static RoomLevelId BowlingAlleyPath { get; } = new("BowlingAlleyPath");
    public static RoomLevelId CrateriaKihunter { get; } = new("CrateriaKihunter");
    /// <summary>
    /// Names here are plain text in the string literal, so renaming the property through a
    /// refactoring tool leaves the literal unchanged; the pairing every entry keeps, property name
    /// equal to string, only holds if both are edited together.
    /// </summary>
    public static RoomLevelId ForgottenHighwayElevator { get; } = new("ForgottenHighwayElevator");
    public static RoomLevelId EastOcean { get; } = new("EastOcean");
    public static RoomLevelId ForgottenHighwayKagos { get; } = new("ForgottenHighwayKagos");
    public static RoomLevelId CrabMaze { get; } = new("CrabMaze");
    public static RoomLevelId ForgottenHighwayElbow { get; } = new("ForgottenHighwayElbow");
    public static RoomLevelId CrateriaTube { get; } = new("CrateriaTube");
    public static RoomLevelId Moat { get; } = new("Moat");
    public static RoomLevelId RedBrinstarElevator { get; } = new("RedBrinstarElevator");
    public static RoomLevelId GauntletEnergyTank { get; } = new("GauntletEnergyTank");
    public static RoomLevelId PreBowling { get; } = new("PreBowling");
    public static RoomLevelId Climb { get; } = new("Climb");
    public static RoomLevelId Pit { get; } = new("Pit");
    /// <summary>
    /// Entries are independent: no initializer reads another property, so removing or adding one
    /// line does not change the value of any other entry.
    /// </summary>
    public static RoomLevelId ElevatorToBlueBrinstar { get; } = new("ElevatorToBlueBrinstar");
    public static RoomLevelId BombTorizo { get; } = new("BombTorizo");
    public static RoomLevelId Flyway { get; } = new("Flyway");
    public static RoomLevelId PreMapFlyway { get; } = new("PreMapFlyway");
    public static RoomLevelId Terminator { get; } = new("Terminator");
    public static RoomLevelId GreenBrinstarElevator { get; } = new("GreenBrinstarElevator");
    public static RoomLevelId LowerMushrooms { get; } = new("LowerMushrooms");
    /// <summary>
    /// MapStationRoomDoorOnLeft and MapStationRoomDoorOnRight further down form a left and right
    /// pair in the same way as the save room entries, again as two unrelated instances.
    /// </summary>
    public static RoomLevelId MapStationRoomDoorOnLeft { get; } = new("MapStationRoomDoorOnLeft");
    public static RoomLevelId GreenPiratesShaft { get; } = new("GreenPiratesShaft");
    public static RoomLevelId CrateriaSuper { get; } = new("CrateriaSuper");
    public static RoomLevelId FinalMissileBombway { get; } = new("FinalMissileBombway");
    public static RoomLevelId FinalMissile { get; } = new("FinalMissile");
    public static RoomLevelId GreenBrinstarMainShaft { get; } = new("GreenBrinstarMainShaft");
    public static RoomLevelId SporeSpawnSuper { get; } = new("SporeSpawnSuper");
    public static RoomLevelId BrinstarPreMap { get; } = new("BrinstarPreMap");
    public static RoomLevelId EarlySupers { get; } = new("EarlySupers");
    public static RoomLevelId BrinstarReserveTank { get; } = new("BrinstarReserveTank");
    /// <summary>
    /// The right-door map station entry sits some lines after its left-door partner; position in
    /// the list carries no meaning, since the only ordering rule for static initializers is textual
    /// order and these never depend on each other.
    /// </summary>
    public static RoomLevelId MapStationRoomDoorOnRight { get; } = new("MapStationRoomDoorOnRight");
    public static RoomLevelId GreenBrinstarFirefleas { get; } = new("GreenBrinstarFirefleas");
    public static RoomLevelId GreenBrinstarMissileRefill { get; } = new("GreenBrinstarMissileRefill");
    public static RoomLevelId Dachora { get; } = new("Dachora");
    public static RoomLevelId BigPink { get; } = new("BigPink");
    public static RoomLevelId SporeSpawnKihunters { get; } = new("SporeSpawnKihunters");
    public static RoomLevelId SporeSpawn { get; } = new("SporeSpawn");
    public static RoomLevelId PinkBrinstarPowerBombs { get; } = new("PinkBrinstarPowerBombs");
    public static RoomLevelId GreenHillZone { get; } = new("GreenHillZone");
    public static RoomLevelId MorphBall { get; } = new("MorphBall");
    public static RoomLevelId ConstructionZone { get; } = new("ConstructionZone");
    public static RoomLevelId BlueBrinstarEnergyTank { get; } = new("BlueBrinstarEnergyTank");
    public static RoomLevelId NoobBridge { get; } = new("NoobBridge");
    public static RoomLevelId GreenBrinstarBeetoms { get; } = new("GreenBrinstarBeetoms");
    public static RoomLevelId EtecoonEnergyTank { get; } = new("EtecoonEnergyTank");
    public static RoomLevelId EtecoonSuper { get; } = new("EtecoonSuper");
    /// <summary>
    /// EnergyRefillRoomDoorOnRight has its left-door partner much further down,
    /// EnergyRefillRoomDoorOnLeft; a search for one by name will not find the other unless the
    /// shared stem is searched.
    /// </summary>
    public static RoomLevelId EnergyRefillRoomDoorOnRight { get; } = new("EnergyRefillRoomDoorOnRight");
    public static RoomLevelId SporeSpawnFarming { get; } = new("SporeSpawnFarming");
    public static RoomLevelId WaterwayEnergyTank { get; } = new("WaterwayEnergyTank");
    public static RoomLevelId FirstMissile { get; } = new("FirstMissile");
    public static RoomLevelId PinkBrinstarHoppers { get; } = new("PinkBrinstarHoppers");
    public static RoomLevelId HopperEnergyTank { get; } = new("HopperEnergyTank");
    public static RoomLevelId BlueBrinstarBoulders { get; } = new("BlueBrinstarBoulders");
    public static RoomLevelId BillyMays { get; } = new("BillyMays");
    public static RoomLevelId RedTower { get; } = new("RedTower");
    public static RoomLevelId RedBrinstarFirefleas { get; } = new("RedBrinstarFirefleas");
    public static RoomLevelId XrayScope { get; } = new("XrayScope");
    public static RoomLevelId Hellway { get; } = new("Hellway");
    public static RoomLevelId Caterpillar { get; } = new("Caterpillar");
    public static RoomLevelId BetaPowerBomb { get; } = new("BetaPowerBomb");
    public static RoomLevelId AlphaPowerBomb { get; } = new("AlphaPowerBomb");
    public static RoomLevelId SkreeBoost { get; } = new("SkreeBoost");
    public static RoomLevelId BelowSpazer { get; } = new("BelowSpazer");
    public static RoomLevelId Spazer { get; } = new("Spazer");
    public static RoomLevelId WarehouseZeela { get; } = new("WarehouseZeela");
    public static RoomLevelId WarehouseEnergyTank { get; } = new("WarehouseEnergyTank");
    public static RoomLevelId WarehouseKihunter { get; } = new("WarehouseKihunter");
    public static RoomLevelId MiniKraid { get; } = new("MiniKraid");
    public static RoomLevelId KraidEyeDoor { get; } = new("KraidEyeDoor");
    public static RoomLevelId Kraid { get; } = new("Kraid");
    public static RoomLevelId StatuesHallway { get; } = new("StatuesHallway");
    public static RoomLevelId KraidRefill { get; } = new("KraidRefill");
    public static RoomLevelId Statues { get; } = new("Statues");
    public static RoomLevelId WarehouseEntrance { get; } = new("WarehouseEntrance");
    public static RoomLevelId VariaSuit { get; } = new("VariaSuit");
    /// <summary>
    /// The second member of the save room door family, spelled with singular Door, whereas the
    /// both-sides entry uses Doors; matching by exact text must use each spelling as written.
    /// </summary>
    public static RoomLevelId SaveRoomDoorOnLeft { get; } = new("SaveRoomDoorOnLeft");
    public static RoomLevelId IceBeamAcid { get; } = new("IceBeamAcid");
    public static RoomLevelId Cathedral { get; } = new("Cathedral");
    public static RoomLevelId CathedralEntrance { get; } = new("CathedralEntrance");
    public static RoomLevelId BusinessCenter { get; } = new("BusinessCenter");
    public static RoomLevelId IceBeamGate { get; } = new("IceBeamGate");
    public static RoomLevelId IceBeamTutorial { get; } = new("IceBeamTutorial");
    public static RoomLevelId IceBeam { get; } = new("IceBeam");
    public static RoomLevelId IceBeamSnake { get; } = new("IceBeamSnake");
    public static RoomLevelId CrumbleShaft { get; } = new("CrumbleShaft");
    public static RoomLevelId CrocomireSpeedway { get; } = new("CrocomireSpeedway");
    public static RoomLevelId Crocomire { get; } = new("Crocomire");
    public static RoomLevelId HiJumpBoots { get; } = new("HiJumpBoots");
    public static RoomLevelId CrocomireEscape { get; } = new("CrocomireEscape");
    public static RoomLevelId HiJumpEnergyTank { get; } = new("HiJumpEnergyTank");
    public static RoomLevelId PostCrocomireFarming { get; } = new("PostCrocomireFarming");
    public static RoomLevelId PostCrocomirePowerBombs { get; } = new("PostCrocomirePowerBombs");
    public static RoomLevelId PostCrocomireShaft { get; } = new("PostCrocomireShaft");
    public static RoomLevelId PostCrocomireMissile { get; } = new("PostCrocomireMissile");
    /// <summary>
    /// The grapple tutorial entries are declared 3, then 2, then 1; because static initializers run
    /// in textual order but none reads another, this order has no effect on the values.
    /// </summary>
    public static RoomLevelId GrappleTutorial3 { get; } = new("GrappleTutorial3");
    public static RoomLevelId PostCrocomireJump { get; } = new("PostCrocomireJump");
    public static RoomLevelId GrappleTutorial2 { get; } = new("GrappleTutorial2");
    /// <summary>
    /// The numeric suffix is part of the string itself, so GrappleTutorial1 is initialized with the
    /// text "GrappleTutorial1" and the digit is never parsed or used as an index here.
    /// </summary>
    public static RoomLevelId GrappleTutorial1 { get; } = new("GrappleTutorial1");
    public static RoomLevelId GrappleBeam { get; } = new("GrappleBeam");
    public static RoomLevelId NorfairReserveTank { get; } = new("NorfairReserveTank");
    public static RoomLevelId GreenBubblesMissiles { get; } = new("GreenBubblesMissiles");
    public static RoomLevelId BubbleMountain { get; } = new("BubbleMountain");
    public static RoomLevelId SpeedBoosterHall { get; } = new("SpeedBoosterHall");
    public static RoomLevelId SpeedBooster { get; } = new("SpeedBooster");
    public static RoomLevelId SingleChamber { get; } = new("SingleChamber");
    public static RoomLevelId DoubleChamber { get; } = new("DoubleChamber");
    public static RoomLevelId WaveBeam { get; } = new("WaveBeam");
    public static RoomLevelId SpikyPlatformsTunnel { get; } = new("SpikyPlatformsTunnel");
    public static RoomLevelId Volcano { get; } = new("Volcano");
    public static RoomLevelId KronicBoost { get; } = new("KronicBoost");
    public static RoomLevelId MagdolliteTunnel { get; } = new("MagdolliteTunnel");
    public static RoomLevelId PurpleShaft { get; } = new("PurpleShaft");
    public static RoomLevelId LavaDive { get; } = new("LavaDive");
    public static RoomLevelId LowerNorfairElevator { get; } = new("LowerNorfairElevator");
    public static RoomLevelId UpperNorfairFarming { get; } = new("UpperNorfairFarming");
    public static RoomLevelId RisingTide { get; } = new("RisingTide");
    public static RoomLevelId AcidSnakesTunnel { get; } = new("AcidSnakesTunnel");
    public static RoomLevelId SpikyAcidSnakesTunnel { get; } = new("SpikyAcidSnakesTunnel");
    public static RoomLevelId UpperNorfairRefill { get; } = new("UpperNorfairRefill");
    public static RoomLevelId PurpleFarming { get; } = new("PurpleFarming");
    public static RoomLevelId BatCave { get; } = new("BatCave");
    public static RoomLevelId FrogSpeedway { get; } = new("FrogSpeedway");
    public static RoomLevelId RedPirateShaft { get; } = new("RedPirateShaft");
    /// <summary>
    /// The third save room variant; all three save room entries exist side by side, so a caller
    /// wanting one of them must name the exact property.
    /// </summary>
    public static RoomLevelId SaveRoomDoorsOnBothSides { get; } = new("SaveRoomDoorsOnBothSides");
    public static RoomLevelId AcidStatue { get; } = new("AcidStatue");
    public static RoomLevelId MainHall { get; } = new("MainHall");
    public static RoomLevelId GoldenTorizo { get; } = new("GoldenTorizo");
    public static RoomLevelId FastRipper { get; } = new("FastRipper");
    /// <summary>
    /// Closes the energy refill pair begun by EnergyRefillRoomDoorOnRight; like every other entry
    /// it is a standalone instance with no link to its partner.
    /// </summary>
    public static RoomLevelId EnergyRefillRoomDoorOnLeft { get; } = new("EnergyRefillRoomDoorOnLeft");
    public static RoomLevelId Ridley { get; } = new("Ridley");
    public static RoomLevelId LowerNorfairFarming { get; } = new("LowerNorfairFarming");
    public static RoomLevelId FastPillarsSetup { get; } = new("FastPillarsSetup");
    public static RoomLevelId MickeyMouse { get; } = new("MickeyMouse");
    public static RoomLevelId Pillar { get; } = new("Pillar");
    public static RoomLevelId Plowerhouse { get; } = new("Plowerhouse");
    public static RoomLevelId WorstRoomInTheGame { get; } = new("WorstRoomInTheGame");
    public static RoomLevelId Amphitheatre { get; } = new("Amphitheatre");
    public static RoomLevelId LowerNorfairSpringBallMaze { get; } = new("LowerNorfairSpringBallMaze");
    public static RoomLevelId LowerNorfairEscapePowerBombs { get; } = new("LowerNorfairEscapePowerBombs");
    public static RoomLevelId RedKihunterShaft { get; } = new("RedKihunterShaft");
    public static RoomLevelId Wasteland { get; } = new("Wasteland");
    public static RoomLevelId MetalPirates { get; } = new("MetalPirates");
    public static RoomLevelId ThreeMusketeers { get; } = new("ThreeMusketeers");
    public static RoomLevelId RidleyEnergyTank { get; } = new("RidleyEnergyTank");
    public static RoomLevelId ScrewAttack { get; } = new("ScrewAttack");
    public static RoomLevelId LowerNorfairFireflea { get; } = new("LowerNorfairFireflea");
    public static RoomLevelId BowlingAlley { get; } = new("BowlingAlley");
    public static RoomLevelId WreckedShipEntrance { get; } = new("WreckedShipEntrance");
    /// <summary>
    /// AtticDefault and AtticWhenAreaBossDead are two distinct instances sharing the stem Attic;
    /// nothing in this class chooses between them, so any code picking a state must reference one
    /// of the pair by its full name.
    /// </summary>
    public static RoomLevelId AtticDefault { get; } = new("AtticDefault");
    public static RoomLevelId AtticWhenAreaBossDead { get; } = new("AtticWhenAreaBossDead");
    public static RoomLevelId AssemblyLine { get; } = new("AssemblyLine");
    /// <summary>
    /// Same scheme as the Attic pair: a shared stem, here WreckedShipMainShaft, followed by Default
    /// for one entry and WhenAreaBossDead for the other, giving two separate strings and instances.
    /// </summary>
    public static RoomLevelId WreckedShipMainShaftDefault { get; } = new("WreckedShipMainShaftDefault");
    public static RoomLevelId WreckedShipMainShaftWhenAreaBossDead { get; } = new("WreckedShipMainShaftWhenAreaBossDead");
    public static RoomLevelId SpikyDeath { get; } = new("SpikyDeath");
    public static RoomLevelId ElectricDeath { get; } = new("ElectricDeath");
    public static RoomLevelId WreckedShipEnergyTank { get; } = new("WreckedShipEnergyTank");
    public static RoomLevelId Basement { get; } = new("Basement");
    public static RoomLevelId Phantoon { get; } = new("Phantoon");
    public static RoomLevelId SpongeBath { get; } = new("SpongeBath");
    public static RoomLevelId WreckedShipWestSuper { get; } = new("WreckedShipWestSuper");
    /// <summary>
    /// A third Default and WhenAreaBossDead pair; there are three such pairs in total, for the
    /// Attic, WreckedShipMainShaft and WreckedShipEastSuper stems.
    /// </summary>
    public static RoomLevelId WreckedShipEastSuperDefault { get; } = new("WreckedShipEastSuperDefault");
    public static RoomLevelId WreckedShipEastSuperWhenAreaBossDead { get; } = new("WreckedShipEastSuperWhenAreaBossDead");
    public static RoomLevelId GravitySuit { get; } = new("GravitySuit");
    /// <summary>
    /// This pair uses a different condition suffix, WhenMaridiaNoobTubeBroken, rather than
    /// WhenAreaBossDead, so the suffixes are not a single fixed set and each must be matched as
    /// written.
    /// </summary>
    public static RoomLevelId GlassTunnelDefault { get; } = new("GlassTunnelDefault");
    public static RoomLevelId GlassTunnelWhenMaridiaNoobTubeBroken { get; } = new("GlassTunnelWhenMaridiaNoobTubeBroken");
    public static RoomLevelId WestTunnel { get; } = new("WestTunnel");
    public static RoomLevelId EastTunnel { get; } = new("EastTunnel");
    public static RoomLevelId MainStreet { get; } = new("MainStreet");
    public static RoomLevelId FishTank { get; } = new("FishTank");
    public static RoomLevelId MamaTurtle { get; } = new("MamaTurtle");
    public static RoomLevelId CrabTunnel { get; } = new("CrabTunnel");
    /// <summary>
    /// Entries need not carry any area or condition wording; MtEverest, like most names here, is a
    /// single identifier with its string being exactly that identifier.
    /// </summary>
    public static RoomLevelId MtEverest { get; } = new("MtEverest");
    public static RoomLevelId RedFish { get; } = new("RedFish");
    public static RoomLevelId WateringHole { get; } = new("WateringHole");
    public static RoomLevelId NorthwestMaridiaBug { get; } = new("NorthwestMaridiaBug");
    public static RoomLevelId CrabShaft { get; } = new("CrabShaft");
    public static RoomLevelId PseudoPlasmaSpark { get; } = new("PseudoPlasmaSpark");
    public static RoomLevelId CrabHole { get; } = new("CrabHole");
    public static RoomLevelId WestSandHallTunnel { get; } = new("WestSandHallTunnel");
    public static RoomLevelId PlasmaTutorial { get; } = new("PlasmaTutorial");
    public static RoomLevelId Plasma { get; } = new("Plasma");
    public static RoomLevelId ThreadTheNeedle { get; } = new("ThreadTheNeedle");
    public static RoomLevelId MaridiaElevator { get; } = new("MaridiaElevator");
    public static RoomLevelId PlasmaSpark { get; } = new("PlasmaSpark");
    /// <summary>
    /// Kassiuz is used as it stands; the property and its string are identical, as for every other
    /// entry.
    /// </summary>
    public static RoomLevelId Kassiuz { get; } = new("Kassiuz");
    public static RoomLevelId Toilet { get; } = new("Toilet");
    public static RoomLevelId BugSandHole { get; } = new("BugSandHole");
    public static RoomLevelId WestSandHall { get; } = new("WestSandHall");
    public static RoomLevelId Oasis { get; } = new("Oasis");
    public static RoomLevelId EastSandHall { get; } = new("EastSandHall");
    public static RoomLevelId WestSandHole { get; } = new("WestSandHole");
    public static RoomLevelId EastSandHole { get; } = new("EastSandHole");
    /// <summary>
    /// WestAqueductQuicksand and EastAqueductQuicksand are declared consecutively as two
    /// independent entries, with the west and east prefixes kept inside each string.
    /// </summary>
    public static RoomLevelId WestAqueductQuicksand { get; } = new("WestAqueductQuicksand");
    public static RoomLevelId EastAqueductQuicksand { get; } = new("EastAqueductQuicksand");
    public static RoomLevelId Aqueduct { get; } = new("Aqueduct");
    public static RoomLevelId Butterfly { get; } = new("Butterfly");
    public static RoomLevelId BotwoonHallway { get; } = new("BotwoonHallway");
    public static RoomLevelId Pants { get; } = new("Pants");
    public static RoomLevelId EastPants { get; } = new("EastPants");
    /// <summary>
    /// The string here is "Springball" with a lower-case b, so text comparison against it must
    /// match that exact casing, unlike LowerNorfairSpringBallMaze which uses SpringBall.
    /// </summary>
    public static RoomLevelId Springball { get; } = new("Springball");
    public static RoomLevelId BelowBotwoonEnergyTank { get; } = new("BelowBotwoonEnergyTank");
    public static RoomLevelId Colosseum { get; } = new("Colosseum");
    public static RoomLevelId ThePrecious { get; } = new("ThePrecious");
    public static RoomLevelId BotwoonEnergyTank { get; } = new("BotwoonEnergyTank");
    public static RoomLevelId MaridiaMissileRefill { get; } = new("MaridiaMissileRefill");
    public static RoomLevelId PlasmaBeachQuicksand { get; } = new("PlasmaBeachQuicksand");
    public static RoomLevelId BotwoonQuicksand { get; } = new("BotwoonQuicksand");
    /// <summary>
    /// The last Default and When pair, with its own suffix WhenShaktoolClearedPath; as with the
    /// others, two instances exist and neither is marked as preferred.
    /// </summary>
    public static RoomLevelId ShaktoolDefault { get; } = new("ShaktoolDefault");
    public static RoomLevelId ShaktoolWhenShaktoolClearedPath { get; } = new("ShaktoolWhenShaktoolClearedPath");
    public static RoomLevelId HalfieClimb { get; } = new("HalfieClimb");
    public static RoomLevelId Botwoon { get; } = new("Botwoon");
    public static RoomLevelId SpaceJump { get; } = new("SpaceJump");
    public static RoomLevelId WestCactusAlley { get; } = new("WestCactusAlley");
    public static RoomLevelId EastCactusAlley { get; } = new("EastCactusAlley");
    public static RoomLevelId Draygon { get; } = new("Draygon");
    public static RoomLevelId TourianFirst { get; } = new("TourianFirst");
    /// <summary>
    /// Metroids1 through Metroids4 form a numbered series declared in ascending order; each digit
    /// lives in the string, so "Metroids1" and "Metroids2" are simply different text.
    /// </summary>
    public static RoomLevelId Metroids1 { get; } = new("Metroids1");
    public static RoomLevelId Metroids2 { get; } = new("Metroids2");
    public static RoomLevelId Metroids3 { get; } = new("Metroids3");
    public static RoomLevelId Metroids4 { get; } = new("Metroids4");
    public static RoomLevelId BlueHopper { get; } = new("BlueHopper");
    public static RoomLevelId DustTorizo { get; } = new("DustTorizo");
    public static RoomLevelId BigBoy { get; } = new("BigBoy");
    public static RoomLevelId Seaweed { get; } = new("Seaweed");
    public static RoomLevelId TourianRecharge { get; } = new("TourianRecharge");
    public static RoomLevelId MotherBrain { get; } = new("MotherBrain");
    public static RoomLevelId TourianEyeDoor { get; } = new("TourianEyeDoor");
    public static RoomLevelId RinkaShaft { get; } = new("RinkaShaft");
    /// <summary>
    /// TourianEscape1 through TourianEscape4 are declared consecutively in numeric order, four
    /// separate entries with no shared state.
    /// </summary>
    public static RoomLevelId TourianEscape1 { get; } = new("TourianEscape1");
    public static RoomLevelId TourianEscape2 { get; } = new("TourianEscape2");
    public static RoomLevelId TourianEscape3 { get; } = new("TourianEscape3");
    public static RoomLevelId TourianEscape4 { get; } = new("TourianEscape4");
    /// <summary>
    /// The entries from CeresElevator onward come last; appearing at the end changes nothing about
    /// when they are initialized relative to use, because all initializers complete before any
    /// property value is handed out.
    /// </summary>
    public static RoomLevelId CeresElevator { get; } = new("CeresElevator");
    public static RoomLevelId FallingTile { get; } = new("FallingTile");
    public static RoomLevelId MagnetStairs { get; } = new("MagnetStairs");
    public static RoomLevelId DeadScientist { get; } = new("DeadScientist");
    public static RoomLevelId CeresRidleyHallway { get; } = new("CeresRidleyHallway");
    /// <summary>
    /// A new entry follows the same one-line pattern: a public static get-only RoomLevelId property
    /// initialized with new("Name"), where Name repeats the property name, keeping the
    /// name-to-string pairing that holds for every entry here.
    /// </summary>
    public static RoomLevelId CeresRidley { get; } = new("CeresRidley");
}
