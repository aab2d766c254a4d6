/*
 * Holds one shared RoomEnemyGraphicsSetDefinition per room state, each made from a string key
 * equal to its property name, and two builders that tie such a definition to the enemies whose
 * graphics it loads. Slot passes an enemy id and a row straight into a new
 * RoomEnemyGraphicsSetMember and does no range check of its own on the row. Room passes the chosen
 * definition and its params array of slots to a new RoomEnemyGraphicsSetMembers, so a call reads
 * as Room(SomeKey, Slot(a, 0), Slot(b, 1)). With no slots, Room passes an empty array, while an
 * explicit null argument passes null itself. The class is static, so nothing here holds
 * per-instance state.
 */
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>Structured picks of <see cref="RoomEnemyGraphicsSetDefinition"/> per room (source order).</summary>
internal static partial class RoomEnemyGraphicsSetDefinitions
{
    /// <summary>
    /// Each property is a get-only auto-property with an initializer, so its instance is built once
    /// by the type initializer and every later read returns that same reference. The first read of
    /// any one property builds all 302 of them in the order written, and the runtime runs that
    /// initializer once even when several threads touch the class together. No initializer reads
    /// another property, so moving an entry changes no value, though the summary ties the order to
    /// the source listing. The string passed to each constructor is exactly the property's own
    /// name. Because C# forbids two members with one name, no two keys here can collide. A rename
    /// must change the name and the string together, or they drift apart.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition SessionStart { get; } = new("SessionStart");
    /// <summary>
    /// Draygon1MotherBrain2 is one key, not two: an exact lookup of DraygonDefault, DraygonSave or
    /// MotherBrainBeforeDefeat never reaches it, and only a substring search on Draygon or
    /// MotherBrain would.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition Draygon1MotherBrain2 { get; } = new("Draygon1MotherBrain2");
    /// <summary>
    /// EastOcean and its West counterpart are forty-four entries apart, with East listed first.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition EastOcean { get; } = new("EastOcean");
    /// <summary>
    /// CrateriaPowerBombs is one of four keys ending in the plural PowerBombs, along with
    /// PinkBrinstarPowerBombs, PostCrocomirePowerBombs and LowerNorfairEscapePowerBombs.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition CrateriaPowerBombs { get; } = new("CrateriaPowerBombs");
    internal static RoomEnemyGraphicsSetDefinition Terminator { get; } = new("Terminator");
    /// <summary>
    /// A room with several states gets one property, and one key, per state.
    /// FinalMissileBombwayWhenZebesAwake and FinalMissileBombwayDefault differ only in their
    /// suffix. Nothing in this class links the two beyond that shared prefix, so a caller wanting
    /// one state has to ask for the full suffixed name.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition FinalMissileBombwayWhenZebesAwake { get; } = new("FinalMissileBombwayWhenZebesAwake");
    /// <summary>
    /// Here Default directly follows WhenZebesAwake, while FinalMissileDefault below comes before
    /// its WhenZebesAwake partner, so within a pair either state may come first. An ordinal prefix
    /// match on FinalMissile returns all four of these keys.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition FinalMissileBombwayDefault { get; } = new("FinalMissileBombwayDefault");
    /// <summary>
    /// Parlor has three entries, spread apart: WhenZebesAwake here, then Default and
    /// WhenZebesTimebombSet further down. Entries for one room are not kept together, so a search
    /// for a room's states has to scan the whole list.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition ParlorWhenZebesAwake { get; } = new("ParlorWhenZebesAwake");
    /// <summary>
    /// Flyway, BombTorizo and LandingSite each pair a BeforeTimebomb entry with a
    /// WhenZebesTimebombSet entry. None of these three rooms has an entry ending in Default.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition FlywayBeforeTimebomb { get; } = new("FlywayBeforeTimebomb");
    /// <summary>
    /// The two Pit entries are PitWithMorphBallAndMissiles and PitDefault. The first has no When or
    /// Before suffix, so a search by state suffix misses it.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition PitWithMorphBallAndMissiles { get; } = new("PitWithMorphBallAndMissiles");
    /// <summary>
    /// A suffix match on Entrance returns GauntletEntrance, WarehouseEntrance and
    /// CathedralEntrance, but not the two WreckedShipEntrance keys, whose state suffix follows
    /// Entrance.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition GauntletEntrance { get; } = new("GauntletEntrance");
    /// <summary>
    /// BombTorizoBeforeTimebomb's partner, BombTorizoWhenZebesTimebombSet, is forty entries further
    /// down. A prefix match on BombTorizo returns just these two, since GoldenTorizo and DustTorizo
    /// begin differently.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition BombTorizoBeforeTimebomb { get; } = new("BombTorizoBeforeTimebomb");
    /// <summary>
    /// GreenPiratesShaft starts with Green but not GreenBrinstar, so a prefix match on
    /// GreenBrinstar skips it, as it skips GreenHillZone and GreenBubblesMissiles.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition GreenPiratesShaft { get; } = new("GreenPiratesShaft");
    /// <summary>
    /// A suffix match on Elevator returns this key, RedBrinstarElevator, ForgottenHighwayElevator,
    /// LowerNorfairElevator and MaridiaElevator, but not ElevatorToBlueBrinstar, which puts
    /// Elevator first.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition GreenBrinstarElevator { get; } = new("GreenBrinstarElevator");
    /// <summary>
    /// Default precedes WhenZebesAwake by two entries here, with CrateriaMap between them.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition FinalMissileDefault { get; } = new("FinalMissileDefault");
    /// <summary>
    /// A suffix match on Map returns CrateriaMap, BrinstarPreMap, GreenBrinstarMap, NorfairMap and
    /// MaridiaMap, but not the two WreckedShipMap keys, whose state suffix comes after Map.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition CrateriaMap { get; } = new("CrateriaMap");
    internal static RoomEnemyGraphicsSetDefinition FinalMissileWhenZebesAwake { get; } = new("FinalMissileWhenZebesAwake");
    /// <summary>
    /// Climb also has three entries: WhenZebesTimebombSet first, then Default, then WhenZebesAwake.
    /// This is a different order from Parlor's three, so no fixed state order can be assumed from
    /// position.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition ClimbWhenZebesTimebombSet { get; } = new("ClimbWhenZebesTimebombSet");
    /// <summary>
    /// A suffix match on Save finds CrateriaSave and most save keys, but misses BigPinkSaveRoom and
    /// both WreckedShipSave keys.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition CrateriaSave { get; } = new("CrateriaSave");
    internal static RoomEnemyGraphicsSetDefinition ForgottenHighwayElbow { get; } = new("ForgottenHighwayElbow");
    internal static RoomEnemyGraphicsSetDefinition Moat { get; } = new("Moat");
    /// <summary>
    /// ClimbDefault is the second of Climb's three keys, four entries after
    /// ClimbWhenZebesTimebombSet and six before ClimbWhenZebesAwake.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition ClimbDefault { get; } = new("ClimbDefault");
    /// <summary>
    /// WestOcean follows EastOcean, while WestTunnel precedes EastTunnel further down, so no
    /// West-East order holds across these pairs.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition WestOcean { get; } = new("WestOcean");
    /// <summary>
    /// ParlorDefault is twenty-nine entries after ParlorWhenZebesAwake and twenty-two before
    /// ParlorWhenZebesTimebombSet.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition ParlorDefault { get; } = new("ParlorDefault");
    /// <summary>
    /// LandingSiteBeforeTimebomb is twenty entries ahead of LandingSiteWhenZebesTimebombSet.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition LandingSiteBeforeTimebomb { get; } = new("LandingSiteBeforeTimebomb");
    /// <summary>
    /// A suffix match on Super returns only CrateriaSuper, EtecoonSuper and SporeSpawnSuper;
    /// EarlySupers is plural and the WreckedShip Super keys end in a state suffix.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition CrateriaSuper { get; } = new("CrateriaSuper");
    /// <summary>
    /// PreBowling does not start with BowlingAlley, so a prefix match on BowlingAlley leaves it
    /// out, while a substring match on Bowling returns it with the three BowlingAlley keys.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition PreBowling { get; } = new("PreBowling");
    /// <summary>
    /// A suffix match on WhenZebesAwake returns seven keys from different rooms, this one among
    /// them, so the state alone never picks out one room.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition ClimbWhenZebesAwake { get; } = new("ClimbWhenZebesAwake");
    /// <summary>
    /// BowlingAlleyPath shares its prefix with BowlingAlleyDefault and
    /// BowlingAlleyWhenAreaBossDead, which sit in the later block. A prefix match on "BowlingAlley"
    /// returns all three.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition BowlingAlleyPath { get; } = new("BowlingAlleyPath");
    /// <summary>
    /// A prefix match on RedBrinstar returns this key, RedBrinstarSave and RedBrinstarFirefleas;
    /// RedTower, RedTowerRefill, RedKihunterShaft, RedPirateShaft and RedFish start only with Red.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition RedBrinstarElevator { get; } = new("RedBrinstarElevator");
    /// <summary>
    /// GauntletEnergyTank lies thirty entries below GauntletEntrance; the two share only the
    /// Gauntlet prefix and neither has a state suffix.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition GauntletEnergyTank { get; } = new("GauntletEnergyTank");
    /// <summary>
    /// PitDefault comes thirty-two entries after PitWithMorphBallAndMissiles, and a prefix match on
    /// Pit returns just these two.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition PitDefault { get; } = new("PitDefault");
    /// <summary>
    /// An ordinal prefix match on Crab returns four keys spread through the list: CrabMaze,
    /// CrabShaft, CrabTunnel and CrabHole.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition CrabMaze { get; } = new("CrabMaze");
    /// <summary>
    /// A prefix match on Crateria returns six keys: CrateriaPowerBombs, CrateriaMap, CrateriaSave,
    /// CrateriaSuper, CrateriaTube and CrateriaKihunter.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition CrateriaTube { get; } = new("CrateriaTube");
    internal static RoomEnemyGraphicsSetDefinition ForgottenHighwayKagos { get; } = new("ForgottenHighwayKagos");
    /// <summary>
    /// ElevatorToBlueBrinstar is the only key starting with Elevator, and a prefix match on
    /// BlueBrinstar misses it while returning BlueBrinstarBoulders and both BlueBrinstarEnergyTank
    /// keys.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition ElevatorToBlueBrinstar { get; } = new("ElevatorToBlueBrinstar");
    internal static RoomEnemyGraphicsSetDefinition ForgottenHighwayElevator { get; } = new("ForgottenHighwayElevator");
    /// <summary>
    /// A prefix match on Flyway returns both Flyway state keys but not PreMapFlyway; BrinstarPreMap
    /// puts PreMap at the other end of its key.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition PreMapFlyway { get; } = new("PreMapFlyway");
    internal static RoomEnemyGraphicsSetDefinition LowerMushrooms { get; } = new("LowerMushrooms");
    /// <summary>
    /// LandingSiteWhenZebesTimebombSet starts a run of four adjacent WhenZebesTimebombSet keys for
    /// LandingSite, Parlor, BombTorizo and Flyway; the fifth such key, ClimbWhenZebesTimebombSet,
    /// sits well above.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition LandingSiteWhenZebesTimebombSet { get; } = new("LandingSiteWhenZebesTimebombSet");
    internal static RoomEnemyGraphicsSetDefinition ParlorWhenZebesTimebombSet { get; } = new("ParlorWhenZebesTimebombSet");
    internal static RoomEnemyGraphicsSetDefinition BombTorizoWhenZebesTimebombSet { get; } = new("BombTorizoWhenZebesTimebombSet");
    /// <summary>
    /// FlywayWhenZebesTimebombSet is forty-eight entries after FlywayBeforeTimebomb. The two
    /// suffixes are worded differently, so only a substring match on Timebomb returns both halves.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition FlywayWhenZebesTimebombSet { get; } = new("FlywayWhenZebesTimebombSet");
    /// <summary>
    /// Kihunter ends this key and WarehouseKihunter, is plural in SporeSpawnKihunters and sits
    /// mid-key in RedKihunterShaft, so a substring match is needed to find all four.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition CrateriaKihunter { get; } = new("CrateriaKihunter");
    /// <summary>
    /// A prefix match on Brinstar returns BrinstarPreMap and BrinstarReserveTank, and none of the
    /// GreenBrinstar, RedBrinstar or BlueBrinstar keys.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition BrinstarPreMap { get; } = new("BrinstarPreMap");
    /// <summary>
    /// A prefix match on GreenBrinstar returns seven keys, from GreenBrinstarElevator above to
    /// GreenBrinstarMainShaft below.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition GreenBrinstarMap { get; } = new("GreenBrinstarMap");
    /// <summary>
    /// Refill keys differ in form: some put Missile or Energy before Refill, RedTowerRefill,
    /// KraidRefill and UpperNorfairRefill do not, and TourianRecharge uses another word.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition GreenBrinstarMissileRefill { get; } = new("GreenBrinstarMissileRefill");
    /// <summary>
    /// A prefix match on SporeSpawn returns SporeSpawnKihunters, SporeSpawnFarming, SporeSpawnSuper
    /// and the bare SporeSpawn; an exact match returns only the last.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition SporeSpawnKihunters { get; } = new("SporeSpawnKihunters");
    /// <summary>
    /// EtecoonSuper, EtecoonSave and EtecoonEnergyTank are the three keys starting with Etecoon,
    /// none with a state suffix.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition EtecoonSuper { get; } = new("EtecoonSuper");
    internal static RoomEnemyGraphicsSetDefinition DachoraEnergyRefill { get; } = new("DachoraEnergyRefill");
    /// <summary>
    /// Five keys end in Farming: SporeSpawnFarming, PurpleFarming, PostCrocomireFarming,
    /// LowerNorfairFarming and UpperNorfairFarming.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition SporeSpawnFarming { get; } = new("SporeSpawnFarming");
    /// <summary>
    /// Statues is a prefix of StatuesHallway but not of AcidStatue, which uses the singular.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition Statues { get; } = new("Statues");
    /// <summary>
    /// A substring match on Hopper returns HopperEnergyTank, PinkBrinstarHoppers and BlueHopper.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition HopperEnergyTank { get; } = new("HopperEnergyTank");
    /// <summary>
    /// BetaPowerBomb and AlphaPowerBomb, forty-eight entries apart, are the only singular forms, so
    /// a suffix match on PowerBombs misses them and one on PowerBomb misses the four plurals.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition BetaPowerBomb { get; } = new("BetaPowerBomb");
    internal static RoomEnemyGraphicsSetDefinition WaterwayEnergyTank { get; } = new("WaterwayEnergyTank");
    /// <summary>
    /// ConstructionZone, BlueBrinstarEnergyTank and MorphBall each pair a WhenZebesAwake entry with
    /// a Default entry that is listed after it, sometimes many entries later.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition ConstructionZoneWhenZebesAwake { get; } = new("ConstructionZoneWhenZebesAwake");
    /// <summary>
    /// EnergyTank here comes before the state suffix, so a suffix match on EnergyTank misses both
    /// BlueBrinstarEnergyTank keys and both WreckedShipEnergyTank keys.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition BlueBrinstarEnergyTankWhenZebesAwake { get; } = new("BlueBrinstarEnergyTankWhenZebesAwake");
    internal static RoomEnemyGraphicsSetDefinition NoobBridge { get; } = new("NoobBridge");
    /// <summary>
    /// MorphBallWhenZebesAwake is two entries above MorphBallDefault, with WarehouseSave between. A
    /// substring match on MorphBall also returns PitWithMorphBallAndMissiles.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition MorphBallWhenZebesAwake { get; } = new("MorphBallWhenZebesAwake");
    /// <summary>
    /// Five keys start with Warehouse: WarehouseSave, WarehouseZeela, WarehouseEnergyTank,
    /// WarehouseEntrance and WarehouseKihunter, the last three adjacent.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition WarehouseSave { get; } = new("WarehouseSave");
    internal static RoomEnemyGraphicsSetDefinition MorphBallDefault { get; } = new("MorphBallDefault");
    internal static RoomEnemyGraphicsSetDefinition WarehouseZeela { get; } = new("WarehouseZeela");
    /// <summary>
    /// RedTower is a prefix of RedTowerRefill, ten entries down, so a prefix lookup on RedTower
    /// returns both.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition RedTower { get; } = new("RedTower");
    internal static RoomEnemyGraphicsSetDefinition BlueBrinstarBoulders { get; } = new("BlueBrinstarBoulders");
    internal static RoomEnemyGraphicsSetDefinition BillyMays { get; } = new("BillyMays");
    /// <summary>
    /// BigPink, on the next line, is a prefix of BigPinkSaveRoom, so a prefix lookup on BigPink
    /// returns both adjacent keys.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition BigPinkSaveRoom { get; } = new("BigPinkSaveRoom");
    internal static RoomEnemyGraphicsSetDefinition BigPink { get; } = new("BigPink");
    internal static RoomEnemyGraphicsSetDefinition EtecoonSave { get; } = new("EtecoonSave");
    /// <summary>
    /// BelowSpazer precedes Spazer by two entries; a suffix match on Spazer returns both, a prefix
    /// match only Spazer.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition BelowSpazer { get; } = new("BelowSpazer");
    internal static RoomEnemyGraphicsSetDefinition GreenBrinstarSave { get; } = new("GreenBrinstarSave");
    internal static RoomEnemyGraphicsSetDefinition Spazer { get; } = new("Spazer");
    internal static RoomEnemyGraphicsSetDefinition PinkBrinstarPowerBombs { get; } = new("PinkBrinstarPowerBombs");
    internal static RoomEnemyGraphicsSetDefinition RedTowerRefill { get; } = new("RedTowerRefill");
    internal static RoomEnemyGraphicsSetDefinition KraidRefill { get; } = new("KraidRefill");
    /// <summary>
    /// VariaSuit has no state suffix, unlike GravitySuit, whose two keys carry Default and
    /// WhenAreaBossDead.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition VariaSuit { get; } = new("VariaSuit");
    internal static RoomEnemyGraphicsSetDefinition RedBrinstarSave { get; } = new("RedBrinstarSave");
    /// <summary>
    /// BlueBrinstarEnergyTankDefault is twenty entries below its WhenZebesAwake partner.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition BlueBrinstarEnergyTankDefault { get; } = new("BlueBrinstarEnergyTankDefault");
    internal static RoomEnemyGraphicsSetDefinition GreenBrinstarFirefleas { get; } = new("GreenBrinstarFirefleas");
    internal static RoomEnemyGraphicsSetDefinition GreenBrinstarBeetoms { get; } = new("GreenBrinstarBeetoms");
    internal static RoomEnemyGraphicsSetDefinition EtecoonEnergyTank { get; } = new("EtecoonEnergyTank");
    /// <summary>
    /// PinkBrinstarHoppers and PinkBrinstarPowerBombs are the two keys starting with PinkBrinstar;
    /// the BigPink keys do not share that prefix.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition PinkBrinstarHoppers { get; } = new("PinkBrinstarHoppers");
    internal static RoomEnemyGraphicsSetDefinition WarehouseEnergyTank { get; } = new("WarehouseEnergyTank");
    internal static RoomEnemyGraphicsSetDefinition WarehouseEntrance { get; } = new("WarehouseEntrance");
    internal static RoomEnemyGraphicsSetDefinition WarehouseKihunter { get; } = new("WarehouseKihunter");
    /// <summary>
    /// MainShaft ends this key and sits before the state suffix in both WreckedShipMainShaft keys.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition GreenBrinstarMainShaft { get; } = new("GreenBrinstarMainShaft");
    internal static RoomEnemyGraphicsSetDefinition SporeSpawnSuper { get; } = new("SporeSpawnSuper");
    internal static RoomEnemyGraphicsSetDefinition EarlySupers { get; } = new("EarlySupers");
    /// <summary>
    /// Firefleas is plural here and in GreenBrinstarFirefleas but singular in LowerNorfairFireflea,
    /// so a suffix match on Firefleas misses that one.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition RedBrinstarFirefleas { get; } = new("RedBrinstarFirefleas");
    /// <summary>
    /// ConstructionZoneDefault is thirty-three entries below its WhenZebesAwake partner, against
    /// twenty for BlueBrinstarEnergyTank and two for MorphBall.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition ConstructionZoneDefault { get; } = new("ConstructionZoneDefault");
    internal static RoomEnemyGraphicsSetDefinition GreenHillZone { get; } = new("GreenHillZone");
    /// <summary>
    /// Dachora comes forty-five entries after DachoraEnergyRefill, so the bare key follows the
    /// longer one it prefixes.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition Dachora { get; } = new("Dachora");
    internal static RoomEnemyGraphicsSetDefinition Hellway { get; } = new("Hellway");
    /// <summary>
    /// FirstMissile does not start with FinalMissile; a suffix match on Missile returns it and
    /// PostCrocomireMissile.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition FirstMissile { get; } = new("FirstMissile");
    /// <summary>
    /// A prefix match on Kraid returns Kraid, KraidRefill and KraidEyeDoor; MiniKraid, seven
    /// entries below, ends with Kraid instead.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition Kraid { get; } = new("Kraid");
    /// <summary>
    /// BrinstarReserveTank and NorfairReserveTank are the two keys ending in ReserveTank.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition BrinstarReserveTank { get; } = new("BrinstarReserveTank");
    internal static RoomEnemyGraphicsSetDefinition XrayScope { get; } = new("XrayScope");
    internal static RoomEnemyGraphicsSetDefinition StatuesHallway { get; } = new("StatuesHallway");
    internal static RoomEnemyGraphicsSetDefinition AlphaPowerBomb { get; } = new("AlphaPowerBomb");
    /// <summary>
    /// KraidEyeDoor and TourianEyeDoor are the two keys ending in EyeDoor.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition KraidEyeDoor { get; } = new("KraidEyeDoor");
    internal static RoomEnemyGraphicsSetDefinition Caterpillar { get; } = new("Caterpillar");
    internal static RoomEnemyGraphicsSetDefinition MiniKraid { get; } = new("MiniKraid");
    /// <summary>
    /// The bare SporeSpawn key comes after all three longer SporeSpawn keys.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition SporeSpawn { get; } = new("SporeSpawn");
    internal static RoomEnemyGraphicsSetDefinition SkreeBoost { get; } = new("SkreeBoost");
    /// <summary>
    /// GrappleTutorial3 is listed before GrappleTutorial1 and GrappleTutorial2. Position follows
    /// source order, not the digit in the name, so neither can be derived from the other.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition GrappleTutorial3 { get; } = new("GrappleTutorial3");
    /// <summary>
    /// Six keys start with PostCrocomire, and a prefix match on Crocomire misses them all,
    /// returning only Crocomire, CrocomireSpeedway, CrocomireEscape and CrocomireSave.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition PostCrocomireShaft { get; } = new("PostCrocomireShaft");
    internal static RoomEnemyGraphicsSetDefinition MetalPirates { get; } = new("MetalPirates");
    internal static RoomEnemyGraphicsSetDefinition AcidStatue { get; } = new("AcidStatue");
    internal static RoomEnemyGraphicsSetDefinition PurpleFarming { get; } = new("PurpleFarming");
    /// <summary>
    /// A prefix match on IceBeam returns five keys: IceBeamGate, IceBeam, IceBeamAcid,
    /// IceBeamTutorial and IceBeamSnake, with the bare IceBeam second.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition IceBeamGate { get; } = new("IceBeamGate");
    /// <summary>
    /// SpikyAcidSnakesTunnel ends with AcidSnakesTunnel, so a suffix match on that later key
    /// returns this one too.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition SpikyAcidSnakesTunnel { get; } = new("SpikyAcidSnakesTunnel");
    internal static RoomEnemyGraphicsSetDefinition RedKihunterShaft { get; } = new("RedKihunterShaft");
    internal static RoomEnemyGraphicsSetDefinition FastRipper { get; } = new("FastRipper");
    internal static RoomEnemyGraphicsSetDefinition WaveBeam { get; } = new("WaveBeam");
    /// <summary>
    /// FastPillarsSetup uses the plural Pillars; a substring match on Pillar returns it and the
    /// bare Pillar key.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition FastPillarsSetup { get; } = new("FastPillarsSetup");
    /// <summary>
    /// A prefix match on LowerNorfair returns seven keys, and this one is a prefix of
    /// LowerNorfairElevatorSave, sixty-two entries below.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition LowerNorfairElevator { get; } = new("LowerNorfairElevator");
    internal static RoomEnemyGraphicsSetDefinition LowerNorfairSave { get; } = new("LowerNorfairSave");
    /// <summary>
    /// A prefix match on Upper returns UpperNorfairRefill, UpperNorfairFarming and
    /// UpperTourianSave.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition UpperNorfairRefill { get; } = new("UpperNorfairRefill");
    /// <summary>
    /// NorfairMap and NorfairReserveTank start with Norfair; the LowerNorfair and UpperNorfair keys
    /// do not.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition NorfairMap { get; } = new("NorfairMap");
    internal static RoomEnemyGraphicsSetDefinition MickeyMouse { get; } = new("MickeyMouse");
    /// <summary>
    /// GoldenTorizo, forty-six entries below, is a prefix of this key; a substring match on Torizo
    /// also returns both BombTorizo keys and DustTorizo.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition GoldenTorizoEnergyRefill { get; } = new("GoldenTorizoEnergyRefill");
    /// <summary>
    /// An exact lookup of Ridley returns this key alone; RidleyEnergyTank starts with it, and the
    /// four CeresRidley keys contain it mid-key.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition Ridley { get; } = new("Ridley");
    internal static RoomEnemyGraphicsSetDefinition PostCrocomirePowerBombs { get; } = new("PostCrocomirePowerBombs");
    internal static RoomEnemyGraphicsSetDefinition IceBeam { get; } = new("IceBeam");
    internal static RoomEnemyGraphicsSetDefinition HiJumpBoots { get; } = new("HiJumpBoots");
    internal static RoomEnemyGraphicsSetDefinition PostCrocomireSave { get; } = new("PostCrocomireSave");
    /// <summary>
    /// FrogSpeedway and FrogSave are the two Frog keys; Speedway also ends CrocomireSpeedway.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition FrogSpeedway { get; } = new("FrogSpeedway");
    internal static RoomEnemyGraphicsSetDefinition RisingTide { get; } = new("RisingTide");
    internal static RoomEnemyGraphicsSetDefinition PostCrocomireFarming { get; } = new("PostCrocomireFarming");
    internal static RoomEnemyGraphicsSetDefinition WorstRoomInTheGame { get; } = new("WorstRoomInTheGame");
    /// <summary>
    /// DoubleChamber and SingleChamber, forty entries apart, are the two Chamber keys.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition DoubleChamber { get; } = new("DoubleChamber");
    /// <summary>
    /// A prefix match on Grapple returns GrappleBeam with the three GrappleTutorial keys; one on
    /// GrappleTutorial excludes it.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition GrappleBeam { get; } = new("GrappleBeam");
    internal static RoomEnemyGraphicsSetDefinition RedPirateShaft { get; } = new("RedPirateShaft");
    internal static RoomEnemyGraphicsSetDefinition CrocomireSpeedway { get; } = new("CrocomireSpeedway");
    internal static RoomEnemyGraphicsSetDefinition Plowerhouse { get; } = new("Plowerhouse");
    internal static RoomEnemyGraphicsSetDefinition LowerNorfairFireflea { get; } = new("LowerNorfairFireflea");
    internal static RoomEnemyGraphicsSetDefinition MagdolliteTunnel { get; } = new("MagdolliteTunnel");
    internal static RoomEnemyGraphicsSetDefinition LavaDive { get; } = new("LavaDive");
    internal static RoomEnemyGraphicsSetDefinition Pillar { get; } = new("Pillar");
    internal static RoomEnemyGraphicsSetDefinition CrocomireEscape { get; } = new("CrocomireEscape");
    /// <summary>
    /// SpringBall here has a capital B, while the later Springball key uses a lower-case b, so an
    /// ordinal case-sensitive substring match on Springball misses this key.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition LowerNorfairSpringBallMaze { get; } = new("LowerNorfairSpringBallMaze");
    /// <summary>
    /// Escape appears mid-key here, at the end of CrocomireEscape, and before a digit in the four
    /// TourianEscape keys.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition LowerNorfairEscapePowerBombs { get; } = new("LowerNorfairEscapePowerBombs");
    internal static RoomEnemyGraphicsSetDefinition PurpleShaft { get; } = new("PurpleShaft");
    internal static RoomEnemyGraphicsSetDefinition RidleyEnergyTank { get; } = new("RidleyEnergyTank");
    internal static RoomEnemyGraphicsSetDefinition ScrewAttack { get; } = new("ScrewAttack");
    /// <summary>
    /// GreenBubblesMissiles and PitWithMorphBallAndMissiles end in the plural Missiles, so a suffix
    /// match on Missile misses both.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition GreenBubblesMissiles { get; } = new("GreenBubblesMissiles");
    internal static RoomEnemyGraphicsSetDefinition Amphitheatre { get; } = new("Amphitheatre");
    /// <summary>
    /// CathedralEntrance is fifteen entries above the bare Cathedral key.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition CathedralEntrance { get; } = new("CathedralEntrance");
    internal static RoomEnemyGraphicsSetDefinition MainHall { get; } = new("MainHall");
    internal static RoomEnemyGraphicsSetDefinition PostCrocomireJump { get; } = new("PostCrocomireJump");
    internal static RoomEnemyGraphicsSetDefinition FrogSave { get; } = new("FrogSave");
    internal static RoomEnemyGraphicsSetDefinition CrocomireSave { get; } = new("CrocomireSave");
    internal static RoomEnemyGraphicsSetDefinition CrumbleShaft { get; } = new("CrumbleShaft");
    internal static RoomEnemyGraphicsSetDefinition Wasteland { get; } = new("Wasteland");
    internal static RoomEnemyGraphicsSetDefinition AcidSnakesTunnel { get; } = new("AcidSnakesTunnel");
    /// <summary>
    /// GrappleTutorial1 is fifty-one entries after GrappleTutorial3 and nine before
    /// GrappleTutorial2.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition GrappleTutorial1 { get; } = new("GrappleTutorial1");
    /// <summary>
    /// BubbleMountainSave precedes BubbleMountain, its prefix, by two entries.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition BubbleMountainSave { get; } = new("BubbleMountainSave");
    internal static RoomEnemyGraphicsSetDefinition HiJumpEnergyTank { get; } = new("HiJumpEnergyTank");
    internal static RoomEnemyGraphicsSetDefinition BubbleMountain { get; } = new("BubbleMountain");
    internal static RoomEnemyGraphicsSetDefinition IceBeamAcid { get; } = new("IceBeamAcid");
    internal static RoomEnemyGraphicsSetDefinition IceBeamTutorial { get; } = new("IceBeamTutorial");
    internal static RoomEnemyGraphicsSetDefinition PostCrocomireMissile { get; } = new("PostCrocomireMissile");
    internal static RoomEnemyGraphicsSetDefinition Cathedral { get; } = new("Cathedral");
    internal static RoomEnemyGraphicsSetDefinition NorfairReserveTank { get; } = new("NorfairReserveTank");
    internal static RoomEnemyGraphicsSetDefinition GrappleTutorial2 { get; } = new("GrappleTutorial2");
    internal static RoomEnemyGraphicsSetDefinition IceBeamSnake { get; } = new("IceBeamSnake");
    internal static RoomEnemyGraphicsSetDefinition GoldenTorizo { get; } = new("GoldenTorizo");
    internal static RoomEnemyGraphicsSetDefinition SpikyPlatformsTunnel { get; } = new("SpikyPlatformsTunnel");
    /// <summary>
    /// SpeedBooster is a prefix of SpeedBoosterHall, three entries below.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition SpeedBooster { get; } = new("SpeedBooster");
    internal static RoomEnemyGraphicsSetDefinition LowerNorfairFarming { get; } = new("LowerNorfairFarming");
    internal static RoomEnemyGraphicsSetDefinition SingleChamber { get; } = new("SingleChamber");
    internal static RoomEnemyGraphicsSetDefinition SpeedBoosterHall { get; } = new("SpeedBoosterHall");
    internal static RoomEnemyGraphicsSetDefinition BatCave { get; } = new("BatCave");
    internal static RoomEnemyGraphicsSetDefinition KronicBoost { get; } = new("KronicBoost");
    internal static RoomEnemyGraphicsSetDefinition BusinessCenter { get; } = new("BusinessCenter");
    internal static RoomEnemyGraphicsSetDefinition ThreeMusketeers { get; } = new("ThreeMusketeers");
    /// <summary>
    /// The bare Crocomire key comes after CrocomireSpeedway, CrocomireEscape and CrocomireSave.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition Crocomire { get; } = new("Crocomire");
    internal static RoomEnemyGraphicsSetDefinition LowerNorfairElevatorSave { get; } = new("LowerNorfairElevatorSave");
    internal static RoomEnemyGraphicsSetDefinition Volcano { get; } = new("Volcano");
    internal static RoomEnemyGraphicsSetDefinition UpperNorfairFarming { get; } = new("UpperNorfairFarming");
    /// <summary>
    /// From here through WreckedShipMainShaftWhenAreaBossDead, 32 entries cover 16 rooms. Each room
    /// has exactly one Default entry and one WhenAreaBossDead entry. The two halves of a pair are
    /// neither adjacent nor in matching order: SpongeBathWhenAreaBossDead is first in this block
    /// and SpongeBathDefault is tenth.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition SpongeBathWhenAreaBossDead { get; } = new("SpongeBathWhenAreaBossDead");
    /// <summary>
    /// WreckedShipEnergyTankWhenAreaBossDead pairs with its Default fourteen entries below. A
    /// prefix match on WreckedShip returns fourteen keys, seven rooms with two states each.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition WreckedShipEnergyTankWhenAreaBossDead { get; } = new("WreckedShipEnergyTankWhenAreaBossDead");
    /// <summary>
    /// WreckedShipMainShaftDefault pairs with the WhenAreaBossDead key that closes this run,
    /// twenty-nine entries below.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition WreckedShipMainShaftDefault { get; } = new("WreckedShipMainShaftDefault");
    /// <summary>
    /// BowlingAlleyDefault pairs with BowlingAlleyWhenAreaBossDead nine entries below.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition BowlingAlleyDefault { get; } = new("BowlingAlleyDefault");
    /// <summary>
    /// AtticWhenAreaBossDead pairs with AtticDefault twenty entries below.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition AtticWhenAreaBossDead { get; } = new("AtticWhenAreaBossDead");
    /// <summary>
    /// BasementWhenAreaBossDead pairs with BasementDefault fourteen entries below.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition BasementWhenAreaBossDead { get; } = new("BasementWhenAreaBossDead");
    /// <summary>
    /// WreckedShipMapWhenAreaBossDead pairs with its Default eleven entries below.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition WreckedShipMapWhenAreaBossDead { get; } = new("WreckedShipMapWhenAreaBossDead");
    /// <summary>
    /// WreckedShipWestSuperDefault pairs with its WhenAreaBossDead key sixteen entries below.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition WreckedShipWestSuperDefault { get; } = new("WreckedShipWestSuperDefault");
    /// <summary>
    /// SpikyDeathDefault pairs with its WhenAreaBossDead key twenty entries below.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition SpikyDeathDefault { get; } = new("SpikyDeathDefault");
    internal static RoomEnemyGraphicsSetDefinition SpongeBathDefault { get; } = new("SpongeBathDefault");
    /// <summary>
    /// WreckedShipEntranceWhenAreaBossDead pairs with its Default ten entries below.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition WreckedShipEntranceWhenAreaBossDead { get; } = new("WreckedShipEntranceWhenAreaBossDead");
    /// <summary>
    /// ElectricDeathDefault pairs with its WhenAreaBossDead key sixteen entries below.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition ElectricDeathDefault { get; } = new("ElectricDeathDefault");
    internal static RoomEnemyGraphicsSetDefinition BowlingAlleyWhenAreaBossDead { get; } = new("BowlingAlleyWhenAreaBossDead");
    /// <summary>
    /// AssemblyLineDefault pairs with its WhenAreaBossDead key eight entries below.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition AssemblyLineDefault { get; } = new("AssemblyLineDefault");
    /// <summary>
    /// PhantoonWhenAreaBossDead pairs with PhantoonDefault sixteen entries below.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition PhantoonWhenAreaBossDead { get; } = new("PhantoonWhenAreaBossDead");
    internal static RoomEnemyGraphicsSetDefinition WreckedShipEnergyTankDefault { get; } = new("WreckedShipEnergyTankDefault");
    /// <summary>
    /// GravitySuitDefault and its WhenAreaBossDead key, two entries apart, are the closest pair in
    /// this run.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition GravitySuitDefault { get; } = new("GravitySuitDefault");
    internal static RoomEnemyGraphicsSetDefinition WreckedShipMapDefault { get; } = new("WreckedShipMapDefault");
    internal static RoomEnemyGraphicsSetDefinition GravitySuitWhenAreaBossDead { get; } = new("GravitySuitWhenAreaBossDead");
    internal static RoomEnemyGraphicsSetDefinition BasementDefault { get; } = new("BasementDefault");
    internal static RoomEnemyGraphicsSetDefinition WreckedShipEntranceDefault { get; } = new("WreckedShipEntranceDefault");
    internal static RoomEnemyGraphicsSetDefinition AssemblyLineWhenAreaBossDead { get; } = new("AssemblyLineWhenAreaBossDead");
    /// <summary>
    /// WreckedShipSaveWhenAreaBossDead pairs with its Default four entries below.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition WreckedShipSaveWhenAreaBossDead { get; } = new("WreckedShipSaveWhenAreaBossDead");
    internal static RoomEnemyGraphicsSetDefinition WreckedShipWestSuperWhenAreaBossDead { get; } = new("WreckedShipWestSuperWhenAreaBossDead");
    internal static RoomEnemyGraphicsSetDefinition AtticDefault { get; } = new("AtticDefault");
    /// <summary>
    /// WreckedShipEastSuperDefault pairs with its WhenAreaBossDead key four entries below.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition WreckedShipEastSuperDefault { get; } = new("WreckedShipEastSuperDefault");
    internal static RoomEnemyGraphicsSetDefinition WreckedShipSaveDefault { get; } = new("WreckedShipSaveDefault");
    internal static RoomEnemyGraphicsSetDefinition ElectricDeathWhenAreaBossDead { get; } = new("ElectricDeathWhenAreaBossDead");
    internal static RoomEnemyGraphicsSetDefinition SpikyDeathWhenAreaBossDead { get; } = new("SpikyDeathWhenAreaBossDead");
    internal static RoomEnemyGraphicsSetDefinition WreckedShipEastSuperWhenAreaBossDead { get; } = new("WreckedShipEastSuperWhenAreaBossDead");
    internal static RoomEnemyGraphicsSetDefinition PhantoonDefault { get; } = new("PhantoonDefault");
    internal static RoomEnemyGraphicsSetDefinition WreckedShipMainShaftWhenAreaBossDead { get; } = new("WreckedShipMainShaftWhenAreaBossDead");
    /// <summary>
    /// From MtEverest down to FishTank, DraygonDefault is the only key with a Default or When
    /// suffix.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition MtEverest { get; } = new("MtEverest");
    /// <summary>
    /// HalfieClimb ends in Climb without starting with it, so a prefix match on Climb returns only
    /// the three Climb state keys.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition HalfieClimb { get; } = new("HalfieClimb");
    internal static RoomEnemyGraphicsSetDefinition WateringHole { get; } = new("WateringHole");
    internal static RoomEnemyGraphicsSetDefinition CrabShaft { get; } = new("CrabShaft");
    /// <summary>
    /// A prefix match on Maridia returns MaridiaElevator, MaridiaMissileRefill, MaridiaEnergyRefill
    /// and MaridiaMap; NorthwestMaridiaBug contains Maridia mid-key.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition MaridiaElevator { get; } = new("MaridiaElevator");
    internal static RoomEnemyGraphicsSetDefinition Colosseum { get; } = new("Colosseum");
    /// <summary>
    /// AqueductSave is nine entries above the bare Aqueduct; the two AqueductQuicksand keys start
    /// with West and East instead.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition AqueductSave { get; } = new("AqueductSave");
    internal static RoomEnemyGraphicsSetDefinition ThePrecious { get; } = new("ThePrecious");
    internal static RoomEnemyGraphicsSetDefinition BotwoonEnergyTank { get; } = new("BotwoonEnergyTank");
    /// <summary>
    /// DraygonDefault, five entries below, is the only Draygon key with a state suffix and has no
    /// WhenAreaBossDead partner here, unlike the Phantoon keys.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition DraygonSave { get; } = new("DraygonSave");
    internal static RoomEnemyGraphicsSetDefinition MaridiaMissileRefill { get; } = new("MaridiaMissileRefill");
    /// <summary>
    /// Quicksand ends four keys: PlasmaBeachQuicksand, BotwoonQuicksand and the West and East
    /// AqueductQuicksand keys.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition PlasmaBeachQuicksand { get; } = new("PlasmaBeachQuicksand");
    /// <summary>
    /// A prefix match on Botwoon returns BotwoonEnergyTank, BotwoonQuicksand, BotwoonHallway and
    /// the bare Botwoon; BelowBotwoonEnergyTank contains it mid-key.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition BotwoonQuicksand { get; } = new("BotwoonQuicksand");
    internal static RoomEnemyGraphicsSetDefinition Shaktool { get; } = new("Shaktool");
    internal static RoomEnemyGraphicsSetDefinition DraygonDefault { get; } = new("DraygonDefault");
    internal static RoomEnemyGraphicsSetDefinition Aqueduct { get; } = new("Aqueduct");
    internal static RoomEnemyGraphicsSetDefinition RedFish { get; } = new("RedFish");
    /// <summary>
    /// Plasma is a prefix of PlasmaBeachQuicksand, PlasmaTutorial and PlasmaSpark; a suffix match
    /// on PlasmaSpark returns both PlasmaSpark and PseudoPlasmaSpark.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition Plasma { get; } = new("Plasma");
    internal static RoomEnemyGraphicsSetDefinition SpaceJump { get; } = new("SpaceJump");
    /// <summary>
    /// Pants is the suffix of EastPants, twenty-one entries below; there is no WestPants key.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition Pants { get; } = new("Pants");
    /// <summary>
    /// GlassTunnelSave sits directly above GlassTunnel, the key it extends.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition GlassTunnelSave { get; } = new("GlassTunnelSave");
    internal static RoomEnemyGraphicsSetDefinition GlassTunnel { get; } = new("GlassTunnel");
    /// <summary>
    /// WestTunnel and EastTunnel are adjacent, West first.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition WestTunnel { get; } = new("WestTunnel");
    internal static RoomEnemyGraphicsSetDefinition EastTunnel { get; } = new("EastTunnel");
    internal static RoomEnemyGraphicsSetDefinition MamaTurtle { get; } = new("MamaTurtle");
    internal static RoomEnemyGraphicsSetDefinition CrabTunnel { get; } = new("CrabTunnel");
    internal static RoomEnemyGraphicsSetDefinition NorthwestMaridiaBug { get; } = new("NorthwestMaridiaBug");
    internal static RoomEnemyGraphicsSetDefinition PseudoPlasmaSpark { get; } = new("PseudoPlasmaSpark");
    /// <summary>
    /// WestSandHallTunnel is five entries above WestSandHall, which is its prefix.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition WestSandHallTunnel { get; } = new("WestSandHallTunnel");
    internal static RoomEnemyGraphicsSetDefinition PlasmaTutorial { get; } = new("PlasmaTutorial");
    internal static RoomEnemyGraphicsSetDefinition ThreadTheNeedle { get; } = new("ThreadTheNeedle");
    internal static RoomEnemyGraphicsSetDefinition PlasmaSpark { get; } = new("PlasmaSpark");
    internal static RoomEnemyGraphicsSetDefinition Toilet { get; } = new("Toilet");
    /// <summary>
    /// WestSandHall precedes EastSandHall by two entries, with Oasis between them.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition WestSandHall { get; } = new("WestSandHall");
    internal static RoomEnemyGraphicsSetDefinition Oasis { get; } = new("Oasis");
    internal static RoomEnemyGraphicsSetDefinition EastSandHall { get; } = new("EastSandHall");
    /// <summary>
    /// WestAqueductQuicksand and EastAqueductQuicksand are adjacent, West first.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition WestAqueductQuicksand { get; } = new("WestAqueductQuicksand");
    internal static RoomEnemyGraphicsSetDefinition EastAqueductQuicksand { get; } = new("EastAqueductQuicksand");
    internal static RoomEnemyGraphicsSetDefinition Butterfly { get; } = new("Butterfly");
    internal static RoomEnemyGraphicsSetDefinition BotwoonHallway { get; } = new("BotwoonHallway");
    internal static RoomEnemyGraphicsSetDefinition EastPants { get; } = new("EastPants");
    internal static RoomEnemyGraphicsSetDefinition Springball { get; } = new("Springball");
    internal static RoomEnemyGraphicsSetDefinition BelowBotwoonEnergyTank { get; } = new("BelowBotwoonEnergyTank");
    internal static RoomEnemyGraphicsSetDefinition Kassiuz { get; } = new("Kassiuz");
    /// <summary>
    /// ForgottenHighwaySave is the last of four ForgottenHighway keys, over two hundred entries
    /// below ForgottenHighwayElevator.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition ForgottenHighwaySave { get; } = new("ForgottenHighwaySave");
    internal static RoomEnemyGraphicsSetDefinition MaridiaEnergyRefill { get; } = new("MaridiaEnergyRefill");
    internal static RoomEnemyGraphicsSetDefinition MaridiaMap { get; } = new("MaridiaMap");
    /// <summary>
    /// CrabHole ends in Hole like the three SandHole keys below, but a suffix match on SandHole
    /// leaves it out.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition CrabHole { get; } = new("CrabHole");
    /// <summary>
    /// The bare Botwoon key follows BotwoonEnergyTank, BotwoonQuicksand and BotwoonHallway.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition Botwoon { get; } = new("Botwoon");
    internal static RoomEnemyGraphicsSetDefinition MainStreet { get; } = new("MainStreet");
    internal static RoomEnemyGraphicsSetDefinition BugSandHole { get; } = new("BugSandHole");
    /// <summary>
    /// EastSandHole precedes WestSandHole, the reverse of the SandHall keys above, so no fixed
    /// offset links a West key to its East one.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition EastSandHole { get; } = new("EastSandHole");
    internal static RoomEnemyGraphicsSetDefinition WestSandHole { get; } = new("WestSandHole");
    /// <summary>
    /// WestCactusAlley and EastCactusAlley are adjacent, West first.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition WestCactusAlley { get; } = new("WestCactusAlley");
    internal static RoomEnemyGraphicsSetDefinition EastCactusAlley { get; } = new("EastCactusAlley");
    /// <summary>
    /// FishTank ends in Tank with no Energy or Reserve before it, so a suffix match on Tank alone
    /// also returns it.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition FishTank { get; } = new("FishTank");
    /// <summary>
    /// TourianEscape4 comes first, and TourianEscape1, 2 and 3 follow further down, out of numeric
    /// order.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition TourianEscape4 { get; } = new("TourianEscape4");
    /// <summary>
    /// MotherBrainSave and MotherBrainBeforeDefeat, eleven entries apart, are the two keys starting
    /// with MotherBrain; no other key uses the BeforeDefeat suffix.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition MotherBrainSave { get; } = new("MotherBrainSave");
    /// <summary>
    /// Metroids1 through Metroids4 each have one Default entry and one cleared-state entry. The
    /// cleared-state names use their own ordinals: 1 goes with FirstMetroidHallCleared, 2 with
    /// FirstMetroidShaftCleared, 3 with SecondMetroidHallCleared and 4 with
    /// SecondMetroidShaftCleared. The digit in the room name therefore does not match the First or
    /// Second word in its pair.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition Metroids1Default { get; } = new("Metroids1Default");
    internal static RoomEnemyGraphicsSetDefinition DustTorizo { get; } = new("DustTorizo");
    internal static RoomEnemyGraphicsSetDefinition BigBoy { get; } = new("BigBoy");
    internal static RoomEnemyGraphicsSetDefinition MotherBrainBeforeDefeat { get; } = new("MotherBrainBeforeDefeat");
    /// <summary>
    /// A prefix match on Tourian returns seven keys: the four TourianEscape keys, TourianEyeDoor,
    /// TourianFirst and TourianRecharge, but not UpperTourianSave.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition TourianEyeDoor { get; } = new("TourianEyeDoor");
    internal static RoomEnemyGraphicsSetDefinition BlueHopper { get; } = new("BlueHopper");
    /// <summary>
    /// TourianEscape1 is fifteen entries after TourianEscape4, with TourianEscape2 and
    /// TourianEscape3 six and nine entries after this one.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition TourianEscape1 { get; } = new("TourianEscape1");
    internal static RoomEnemyGraphicsSetDefinition TourianFirst { get; } = new("TourianFirst");
    /// <summary>
    /// Metroids2Default and Metroids4Default are adjacent, and Metroids3Default is ten entries
    /// after Metroids4Default.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition Metroids2Default { get; } = new("Metroids2Default");
    internal static RoomEnemyGraphicsSetDefinition Metroids4Default { get; } = new("Metroids4Default");
    /// <summary>
    /// Metroids1WhenFirstMetroidHallCleared is ten entries after Metroids1Default and directly
    /// above Metroids2's cleared key.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition Metroids1WhenFirstMetroidHallCleared { get; } = new("Metroids1WhenFirstMetroidHallCleared");
    internal static RoomEnemyGraphicsSetDefinition Metroids2WhenFirstMetroidShaftCleared { get; } = new("Metroids2WhenFirstMetroidShaftCleared");
    /// <summary>
    /// TourianEscape2 splits the four cleared Metroids keys into two adjacent pairs.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition TourianEscape2 { get; } = new("TourianEscape2");
    /// <summary>
    /// Metroids3's cleared key is six entries above Metroids3Default, the only Metroids room whose
    /// cleared key comes first.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition Metroids3WhenSecondMetroidHallCleared { get; } = new("Metroids3WhenSecondMetroidHallCleared");
    internal static RoomEnemyGraphicsSetDefinition Metroids4WhenSecondMetroidShaftCleared { get; } = new("Metroids4WhenSecondMetroidShaftCleared");
    internal static RoomEnemyGraphicsSetDefinition TourianEscape3 { get; } = new("TourianEscape3");
    internal static RoomEnemyGraphicsSetDefinition Seaweed { get; } = new("Seaweed");
    /// <summary>
    /// TourianRecharge uses Recharge where other keys use Refill, so a suffix match on Refill
    /// leaves it out.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition TourianRecharge { get; } = new("TourianRecharge");
    internal static RoomEnemyGraphicsSetDefinition UpperTourianSave { get; } = new("UpperTourianSave");
    internal static RoomEnemyGraphicsSetDefinition Metroids3Default { get; } = new("Metroids3Default");
    /// <summary>
    /// RinkaShaft is the last key without a state suffix; every key after it ends in Default or
    /// WhenAreaBossDead.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition RinkaShaft { get; } = new("RinkaShaft");
    /// <summary>
    /// The last twelve entries are six rooms listed twice in the same sequence, all Default entries
    /// first and then all WhenAreaBossDead entries. The entry six places after a Default one is its
    /// pair; for example, CeresElevatorDefault pairs with CeresElevatorWhenAreaBossDead. Adding a
    /// room to both halves at the same position keeps that offset.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition CeresElevatorDefault { get; } = new("CeresElevatorDefault");
    /// <summary>
    /// A prefix match on Ceres returns six of these twelve keys; the FallingTile, MagnetStairs and
    /// DeadScientist keys have no Ceres prefix.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition FallingTileDefault { get; } = new("FallingTileDefault");
    internal static RoomEnemyGraphicsSetDefinition MagnetStairsDefault { get; } = new("MagnetStairsDefault");
    internal static RoomEnemyGraphicsSetDefinition DeadScientistDefault { get; } = new("DeadScientistDefault");
    /// <summary>
    /// A prefix match on CeresRidley returns four keys, both CeresRidleyHallway and both
    /// CeresRidley entries.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition CeresRidleyHallwayDefault { get; } = new("CeresRidleyHallwayDefault");
    /// <summary>
    /// CeresRidleyDefault closes the Default half, and the next key, CeresElevatorWhenAreaBossDead,
    /// opens the other half with the room that opened this one.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition CeresRidleyDefault { get; } = new("CeresRidleyDefault");
    internal static RoomEnemyGraphicsSetDefinition CeresElevatorWhenAreaBossDead { get; } = new("CeresElevatorWhenAreaBossDead");
    internal static RoomEnemyGraphicsSetDefinition FallingTileWhenAreaBossDead { get; } = new("FallingTileWhenAreaBossDead");
    internal static RoomEnemyGraphicsSetDefinition MagnetStairsWhenAreaBossDead { get; } = new("MagnetStairsWhenAreaBossDead");
    internal static RoomEnemyGraphicsSetDefinition DeadScientistWhenAreaBossDead { get; } = new("DeadScientistWhenAreaBossDead");
    internal static RoomEnemyGraphicsSetDefinition CeresRidleyHallwayWhenAreaBossDead { get; } = new("CeresRidleyHallwayWhenAreaBossDead");
    /// <summary>
    /// CeresRidleyWhenAreaBossDead is the last definition; the Room and Slot builders follow it.
    /// </summary>
    internal static RoomEnemyGraphicsSetDefinition CeresRidleyWhenAreaBossDead { get; } = new("CeresRidleyWhenAreaBossDead");

    /// <summary>A room's set and the members it loads, in the order given.</summary>
    internal static RoomEnemyGraphicsSetMembers Room(RoomEnemyGraphicsSetDefinition set, params RoomEnemyGraphicsSetMember[] members) =>
        new(set, members);

    /// <summary>One enemy's graphics, loaded on the given row of the set.</summary>
    internal static RoomEnemyGraphicsSetMember Slot(Core.Enemies.EnemyDefinitionId enemy, int row) => new(enemy, row);
}
