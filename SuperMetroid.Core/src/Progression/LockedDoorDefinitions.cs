/*
 * Holds a fixed catalogue of LockedDoor objects as static getter-only properties. Each door is
 * built once from a string that spells out its own property name. The All list then gathers every
 * door declared here, in the same order as the declarations. Static initializers in a single file
 * run in textual order, so All comes last and sees each door above it already built. Callers can
 * take a door by its named property or walk All, and both routes return the same objects. The
 * using directive supplies IReadOnlyList for All.
 */
using System.Collections.Generic;

namespace SuperMetroid.Core.Progression;

public static partial class LockedDoorDefinitions
{
    /// <summary>
    /// Each property is a getter-only auto-property with an initializer. The door is created once,
    /// when the class is initialized, and every later read returns that same object; no code can
    /// assign a new one. The string argument is a literal copy of the property name, not nameof, so
    /// renaming the property leaves the string as it was. Renaming this property to
    /// LandingSiteGreenDoorLeft would still pass LandingSiteGreenDoorFacingLeft, so change both
    /// spellings together. The name string is the only data this file passes to any door.
    /// </summary>
    public static LockedDoor LandingSiteGreenDoorFacingLeft { get; } = new("LandingSiteGreenDoorFacingLeft");
    public static LockedDoor LandingSiteYellowDoorFacingLeft { get; } = new("LandingSiteYellowDoorFacingLeft");
    public static LockedDoor LandingSiteGreyDoorFacingRight { get; } = new("LandingSiteGreyDoorFacingRight");
    /// <summary>
    /// Two Landing Site grey doors face left, so the suffixes At142x70 here and At142x22 on the
    /// next line keep the property names apart. The compiler rejects two properties with one name
    /// in the same class. So while every string still matches its property, no two strings in this
    /// catalogue can be equal.
    /// </summary>
    public static LockedDoor LandingSiteGreyDoorFacingLeftAt142x70 { get; } = new("LandingSiteGreyDoorFacingLeftAt142x70");
    public static LockedDoor LandingSiteGreyDoorFacingLeftAt142x22 { get; } = new("LandingSiteGreyDoorFacingLeftAt142x22");
    /// <summary>
    /// Doors whose names start with the same room word are declared next to each other and keep
    /// that order in All. Code that walks All therefore meets the six Parlor doors one after
    /// another, beginning with this red one.
    /// </summary>
    public static LockedDoor ParlorRedDoorFacingLeft { get; } = new("ParlorRedDoorFacingLeft");
    /// <summary>
    /// Three Parlor grey doors face right and differ only by the suffixes At1x6, At17x38 and
    /// At17x54. Apart from that name string, they are built exactly alike. Whatever else sets them
    /// apart is not recorded in this file.
    /// </summary>
    public static LockedDoor ParlorGreyDoorFacingRightAt1x6 { get; } = new("ParlorGreyDoorFacingRightAt1x6");
    public static LockedDoor ParlorGreyDoorFacingRightAt17x38 { get; } = new("ParlorGreyDoorFacingRightAt17x38");
    public static LockedDoor ParlorGreyDoorFacingRightAt17x54 { get; } = new("ParlorGreyDoorFacingRightAt17x54");
    public static LockedDoor ParlorGreyDoorFacingLeft { get; } = new("ParlorGreyDoorFacingLeft");
    public static LockedDoor ParlorGreyDoorFacingUp { get; } = new("ParlorGreyDoorFacingUp");
    /// <summary>
    /// West Ocean has one grey and one green left-facing door, so the colour word alone keeps the
    /// two names distinct and no position suffix is needed.
    /// </summary>
    public static LockedDoor WestOceanGreyDoorFacingLeft { get; } = new("WestOceanGreyDoorFacingLeft");
    public static LockedDoor WestOceanGreenDoorFacingLeft { get; } = new("WestOceanGreenDoorFacingLeft");
    public static LockedDoor CrateriaKihunterYellowDoorFacingLeft { get; } = new("CrateriaKihunterYellowDoorFacingLeft");
    public static LockedDoor CrateriaKihunterYellowDoorFacingUp { get; } = new("CrateriaKihunterYellowDoorFacingUp");
    public static LockedDoor ForgottenHighwayElbowYellowDoorFacingUp { get; } = new("ForgottenHighwayElbowYellowDoorFacingUp");
    public static LockedDoor RedBrinstarElevatorYellowDoorFacingDown { get; } = new("RedBrinstarElevatorYellowDoorFacingDown");
    /// <summary>
    /// The Climb group holds seven doors. This one and
    /// ClimbGreyDoorFacingLeftAt46x6WhenZebesTimebombSet both contain At46x6, but they are two
    /// separate objects with separate strings and two separate entries in All. Nothing in this file
    /// links one to the other.
    /// </summary>
    public static LockedDoor ClimbGreyDoorFacingLeftAt46x6 { get; } = new("ClimbGreyDoorFacingLeftAt46x6");
    public static LockedDoor ClimbGreyDoorFacingRight { get; } = new("ClimbGreyDoorFacingRight");
    public static LockedDoor ClimbYellowDoorFacingLeft { get; } = new("ClimbYellowDoorFacingLeft");
    /// <summary>
    /// The WhenZebesTimebombSet suffix is only part of the name string. The constructor gets the
    /// same kind of argument as every other door, so this file attaches no condition to the door.
    /// </summary>
    public static LockedDoor ClimbGreyDoorFacingLeftAt46x6WhenZebesTimebombSet { get; } = new("ClimbGreyDoorFacingLeftAt46x6WhenZebesTimebombSet");
    public static LockedDoor ClimbGreyDoorFacingLeftAt46x118 { get; } = new("ClimbGreyDoorFacingLeftAt46x118");
    public static LockedDoor ClimbGreyDoorFacingLeftAt30x134 { get; } = new("ClimbGreyDoorFacingLeftAt30x134");
    /// <summary>
    /// This is the second Climb door with the WhenZebesTimebombSet suffix, and it mirrors
    /// ClimbGreyDoorFacingRight by name only. Both stay in All next to the other Climb doors.
    /// </summary>
    public static LockedDoor ClimbGreyDoorFacingRightWhenZebesTimebombSet { get; } = new("ClimbGreyDoorFacingRightWhenZebesTimebombSet");
    /// <summary>
    /// The words NeverOpening here and UntilEnemiesKilled two lines down are, like every suffix in
    /// this file, just characters in the property name and its matching string. This file gives
    /// them no behaviour.
    /// </summary>
    public static LockedDoor PitGreyDoorFacingRightNeverOpening { get; } = new("PitGreyDoorFacingRightNeverOpening");
    public static LockedDoor PitGreyDoorFacingLeft { get; } = new("PitGreyDoorFacingLeft");
    public static LockedDoor PitGreyDoorFacingRightUntilEnemiesKilled { get; } = new("PitGreyDoorFacingRightUntilEnemiesKilled");
    /// <summary>
    /// This name has no facing word, unlike its sibling on the next line. It is kept exactly as
    /// spelled, and its string matches it character for character.
    /// </summary>
    public static LockedDoor BombTorizoGreyDoor { get; } = new("BombTorizoGreyDoor");
    public static LockedDoor BombTorizoGreyDoorFacingRight { get; } = new("BombTorizoGreyDoorFacingRight");
    public static LockedDoor FlywayRedDoorFacingLeft { get; } = new("FlywayRedDoorFacingLeft");
    public static LockedDoor GreenPiratesShaftRedDoorFacingLeft { get; } = new("GreenPiratesShaftRedDoorFacingLeft");
    /// <summary>
    /// Six Green Brinstar Main Shaft red doors follow, told apart by position suffixes. At1x70
    /// facing right and At14x70 facing left share the second number but differ in the first number
    /// and the direction, so every name in the group stays unique.
    /// </summary>
    public static LockedDoor GreenBrinstarMainShaftRedDoorFacingRightAt1x86 { get; } = new("GreenBrinstarMainShaftRedDoorFacingRightAt1x86");
    public static LockedDoor GreenBrinstarMainShaftRedDoorFacingRightAt1x70 { get; } = new("GreenBrinstarMainShaftRedDoorFacingRightAt1x70");
    public static LockedDoor GreenBrinstarMainShaftRedDoorFacingLeftAt14x70 { get; } = new("GreenBrinstarMainShaftRedDoorFacingLeftAt14x70");
    public static LockedDoor GreenBrinstarMainShaftRedDoorFacingLeftAt14x102 { get; } = new("GreenBrinstarMainShaftRedDoorFacingLeftAt14x102");
    public static LockedDoor GreenBrinstarMainShaftRedDoorFacingRightAt1x102 { get; } = new("GreenBrinstarMainShaftRedDoorFacingRightAt1x102");
    /// <summary>
    /// The group's only grey door needs no suffix because it is the one grey left-facing door in
    /// that room.
    /// </summary>
    public static LockedDoor GreenBrinstarMainShaftGreyDoorFacingLeft { get; } = new("GreenBrinstarMainShaftGreyDoorFacingLeft");
    public static LockedDoor BrinstarPreMapGreyDoorFacingLeft { get; } = new("BrinstarPreMapGreyDoorFacingLeft");
    public static LockedDoor EarlySupersRedDoorFacingLeft { get; } = new("EarlySupersRedDoorFacingLeft");
    public static LockedDoor GreenBrinstarFirefleasGreenDoorFacingRight { get; } = new("GreenBrinstarFirefleasGreenDoorFacingRight");
    public static LockedDoor BigPinkYellowDoorFacingLeft { get; } = new("BigPinkYellowDoorFacingLeft");
    public static LockedDoor BigPinkGreenDoorFacingLeft { get; } = new("BigPinkGreenDoorFacingLeft");
    /// <summary>
    /// Big Pink has red doors facing both left and right. The facing word alone separates this one
    /// from BigPinkRedDoorFacingRight on the next line.
    /// </summary>
    public static LockedDoor BigPinkRedDoorFacingLeft { get; } = new("BigPinkRedDoorFacingLeft");
    public static LockedDoor BigPinkRedDoorFacingRight { get; } = new("BigPinkRedDoorFacingRight");
    public static LockedDoor SporeSpawnKihuntersGreyDoorFacingRight { get; } = new("SporeSpawnKihuntersGreyDoorFacingRight");
    public static LockedDoor SporeSpawnKihuntersGreyDoorFacingDown { get; } = new("SporeSpawnKihuntersGreyDoorFacingDown");
    public static LockedDoor SporeSpawnGreenDoorFacingUp { get; } = new("SporeSpawnGreenDoorFacingUp");
    public static LockedDoor PinkBrinstarPowerBombsGreyDoorFacingLeft { get; } = new("PinkBrinstarPowerBombsGreyDoorFacingLeft");
    public static LockedDoor GreenHillZoneYellowDoorFacingLeft { get; } = new("GreenHillZoneYellowDoorFacingLeft");
    public static LockedDoor MorphBallGreyDoorFacingRight { get; } = new("MorphBallGreyDoorFacingRight");
    public static LockedDoor ConstructionZoneRedDoorFacingLeft { get; } = new("ConstructionZoneRedDoorFacingLeft");
    public static LockedDoor NoobBridgeGreenDoorFacingLeft { get; } = new("NoobBridgeGreenDoorFacingLeft");
    public static LockedDoor EtecoonEnergyTankGreenDoorFacingRight { get; } = new("EtecoonEnergyTankGreenDoorFacingRight");
    public static LockedDoor SporeSpawnFarmingGreenDoorFacingRight { get; } = new("SporeSpawnFarmingGreenDoorFacingRight");
    public static LockedDoor PinkBrinstarHoppersGreyDoorFacingRight { get; } = new("PinkBrinstarHoppersGreyDoorFacingRight");
    public static LockedDoor PinkBrinstarHoppersGreyDoorFacingLeft { get; } = new("PinkBrinstarHoppersGreyDoorFacingLeft");
    public static LockedDoor RedTowerGreenDoorFacingRight { get; } = new("RedTowerGreenDoorFacingRight");
    public static LockedDoor RedTowerYellowDoorFacingRight { get; } = new("RedTowerYellowDoorFacingRight");
    public static LockedDoor RedBrinstarFirefleasRedDoorFacingRight { get; } = new("RedBrinstarFirefleasRedDoorFacingRight");
    /// <summary>
    /// The two green right-facing Caterpillar doors carry the suffixes At1x54 and At1x118. The
    /// yellow one between them needs none because of its colour. All keeps this green, yellow,
    /// green order.
    /// </summary>
    public static LockedDoor CaterpillarGreenDoorFacingRightAt1x54 { get; } = new("CaterpillarGreenDoorFacingRightAt1x54");
    public static LockedDoor CaterpillarYellowDoorFacingRight { get; } = new("CaterpillarYellowDoorFacingRight");
    public static LockedDoor CaterpillarGreenDoorFacingRightAt1x118 { get; } = new("CaterpillarGreenDoorFacingRightAt1x118");
    public static LockedDoor BetaPowerBombGreyDoorFacingLeft { get; } = new("BetaPowerBombGreyDoorFacingLeft");
    public static LockedDoor BelowSpazerGreenDoorFacingLeft { get; } = new("BelowSpazerGreenDoorFacingLeft");
    public static LockedDoor WarehouseZeelaGreyDoorFacingRight { get; } = new("WarehouseZeelaGreyDoorFacingRight");
    public static LockedDoor WarehouseEnergyTankGreyDoorFacingLeft { get; } = new("WarehouseEnergyTankGreyDoorFacingLeft");
    public static LockedDoor MiniKraidGreyDoorFacingLeft { get; } = new("MiniKraidGreyDoorFacingLeft");
    public static LockedDoor MiniKraidGreyDoorFacingRight { get; } = new("MiniKraidGreyDoorFacingRight");
    public static LockedDoor KraidEyeDoorGreenDoorFacingLeft { get; } = new("KraidEyeDoorGreenDoorFacingLeft");
    /// <summary>
    /// The name repeats EyeDoor, once after the room word and once as the door kind. Keep the
    /// string identical to the property, including the repetition.
    /// </summary>
    public static LockedDoor KraidEyeDoorEyeDoorFacingLeft { get; } = new("KraidEyeDoorEyeDoorFacingLeft");
    public static LockedDoor KraidGreyDoorFacingLeft { get; } = new("KraidGreyDoorFacingLeft");
    public static LockedDoor KraidGreyDoorFacingRight { get; } = new("KraidGreyDoorFacingRight");
    public static LockedDoor StatuesGreyDoorFacingRight { get; } = new("StatuesGreyDoorFacingRight");
    public static LockedDoor CathedralGreenDoorFacingLeft { get; } = new("CathedralGreenDoorFacingLeft");
    public static LockedDoor CathedralEntranceRedDoorFacingLeft { get; } = new("CathedralEntranceRedDoorFacingLeft");
    public static LockedDoor BusinessCenterGreenDoorFacingRight { get; } = new("BusinessCenterGreenDoorFacingRight");
    public static LockedDoor BusinessCenterYellowDoorFacingRight { get; } = new("BusinessCenterYellowDoorFacingRight");
    public static LockedDoor BusinessCenterRedDoorFacingRight { get; } = new("BusinessCenterRedDoorFacingRight");
    /// <summary>
    /// Crocomire Speedway and Crocomire are separate leading words, so their doors form two
    /// adjacent groups rather than one.
    /// </summary>
    public static LockedDoor CrocomireSpeedwayGreenDoorFacingUp { get; } = new("CrocomireSpeedwayGreenDoorFacingUp");
    public static LockedDoor CrocomireGreyDoorFacingDown { get; } = new("CrocomireGreyDoorFacingDown");
    public static LockedDoor HiJumpEnergyTankGreyDoorFacingLeft { get; } = new("HiJumpEnergyTankGreyDoorFacingLeft");
    public static LockedDoor PostCrocomireFarmingRedDoorFacingRight { get; } = new("PostCrocomireFarmingRedDoorFacingRight");
    public static LockedDoor PostCrocomireShaftRedDoorFacingLeft { get; } = new("PostCrocomireShaftRedDoorFacingLeft");
    public static LockedDoor BubbleMountainGreenDoorFacingRight { get; } = new("BubbleMountainGreenDoorFacingRight");
    public static LockedDoor BubbleMountainGreenDoorFacingLeft { get; } = new("BubbleMountainGreenDoorFacingLeft");
    public static LockedDoor SpeedBoosterHallRedDoorFacingLeft { get; } = new("SpeedBoosterHallRedDoorFacingLeft");
    public static LockedDoor SingleChamberRedDoorFacingLeft { get; } = new("SingleChamberRedDoorFacingLeft");
    public static LockedDoor DoubleChamberRedDoorFacingLeft { get; } = new("DoubleChamberRedDoorFacingLeft");
    public static LockedDoor KronicBoostYellowDoorFacingRight { get; } = new("KronicBoostYellowDoorFacingRight");
    public static LockedDoor GoldenTorizoGreyDoorFacingLeft { get; } = new("GoldenTorizoGreyDoorFacingLeft");
    public static LockedDoor RidleyGreyDoorFacingLeft { get; } = new("RidleyGreyDoorFacingLeft");
    public static LockedDoor RidleyGreyDoorFacingRight { get; } = new("RidleyGreyDoorFacingRight");
    /// <summary>
    /// This door's name uses the word EyeDoor where other names put a colour followed by Door. The
    /// string still simply copies the property name.
    /// </summary>
    public static LockedDoor LowerNorfairFarmingEyeDoorFacingRight { get; } = new("LowerNorfairFarmingEyeDoorFacingRight");
    public static LockedDoor MickeyMouseGreyDoorFacingRight { get; } = new("MickeyMouseGreyDoorFacingRight");
    public static LockedDoor RedKihunterShaftYellowDoorFacingUp { get; } = new("RedKihunterShaftYellowDoorFacingUp");
    public static LockedDoor WastelandGreenDoorFacingRight { get; } = new("WastelandGreenDoorFacingRight");
    public static LockedDoor MetalPiratesGreyDoorFacingRight { get; } = new("MetalPiratesGreyDoorFacingRight");
    /// <summary>
    /// The Attic doors are split into two runs. The UntilAreaBossDead pair sits here, and the
    /// UntilEnemiesKilled pair and AtticGreyDoorFacingUp follow after the Wrecked Ship, Basement,
    /// Phantoon and Bowling Alley doors. All repeats that split, so the Attic entries are not
    /// adjacent when walking the list.
    /// </summary>
    public static LockedDoor AtticGreyDoorFacingRightUntilAreaBossDead { get; } = new("AtticGreyDoorFacingRightUntilAreaBossDead");
    public static LockedDoor AtticGreyDoorFacingLeftUntilAreaBossDead { get; } = new("AtticGreyDoorFacingLeftUntilAreaBossDead");
    public static LockedDoor WreckedShipMainShaftGreyDoorFacingRight { get; } = new("WreckedShipMainShaftGreyDoorFacingRight");
    public static LockedDoor WreckedShipMainShaftGreyDoorFacingLeft { get; } = new("WreckedShipMainShaftGreyDoorFacingLeft");
    public static LockedDoor WreckedShipMainShaftGreenDoorFacingUp { get; } = new("WreckedShipMainShaftGreenDoorFacingUp");
    public static LockedDoor BasementEyeDoorFacingLeft { get; } = new("BasementEyeDoorFacingLeft");
    public static LockedDoor PhantoonGreyDoorFacingRight { get; } = new("PhantoonGreyDoorFacingRight");
    public static LockedDoor BowlingAlleyGreyDoorFacingRight { get; } = new("BowlingAlleyGreyDoorFacingRight");
    /// <summary>
    /// These names differ from the pair above only in their closing words. The facing direction
    /// plus suffix is what keeps all four Attic left and right names distinct.
    /// </summary>
    public static LockedDoor AtticGreyDoorFacingRightUntilEnemiesKilled { get; } = new("AtticGreyDoorFacingRightUntilEnemiesKilled");
    public static LockedDoor AtticGreyDoorFacingLeftUntilEnemiesKilled { get; } = new("AtticGreyDoorFacingLeftUntilEnemiesKilled");
    public static LockedDoor AtticGreyDoorFacingUp { get; } = new("AtticGreyDoorFacingUp");
    public static LockedDoor ElectricDeathRedDoorFacingRight { get; } = new("ElectricDeathRedDoorFacingRight");
    public static LockedDoor GlassTunnelRedDoorFacingLeft { get; } = new("GlassTunnelRedDoorFacingLeft");
    public static LockedDoor MainStreetRedDoorFacingLeft { get; } = new("MainStreetRedDoorFacingLeft");
    public static LockedDoor FishTankRedDoorFacingLeft { get; } = new("FishTankRedDoorFacingLeft");
    public static LockedDoor CrabShaftGreenDoorFacingLeft { get; } = new("CrabShaftGreenDoorFacingLeft");
    public static LockedDoor CrabHoleRedDoorFacingLeft { get; } = new("CrabHoleRedDoorFacingLeft");
    /// <summary>
    /// Plasma and Plasma Spark are different leading words. The Maridia Elevator door is declared
    /// between them, and All keeps it there.
    /// </summary>
    public static LockedDoor PlasmaGreyDoorFacingRight { get; } = new("PlasmaGreyDoorFacingRight");
    public static LockedDoor MaridiaElevatorRedDoorFacingLeft { get; } = new("MaridiaElevatorRedDoorFacingLeft");
    public static LockedDoor PlasmaSparkGreyDoorFacingLeft { get; } = new("PlasmaSparkGreyDoorFacingLeft");
    public static LockedDoor PlasmaSparkGreenDoorFacingUp { get; } = new("PlasmaSparkGreenDoorFacingUp");
    public static LockedDoor OasisGreenDoorFacingDown { get; } = new("OasisGreenDoorFacingDown");
    public static LockedDoor AqueductRedDoorFacingRight { get; } = new("AqueductRedDoorFacingRight");
    public static LockedDoor ButterflyGreyDoorFacingLeft { get; } = new("ButterflyGreyDoorFacingLeft");
    public static LockedDoor ColosseumRedDoorFacingLeft { get; } = new("ColosseumRedDoorFacingLeft");
    /// <summary>
    /// The Colosseum has two green left-facing doors, separated by the suffixes At78x38 and
    /// At110x22, and one red door that needs no suffix.
    /// </summary>
    public static LockedDoor ColosseumGreenDoorFacingLeftAt78x38 { get; } = new("ColosseumGreenDoorFacingLeftAt78x38");
    public static LockedDoor ColosseumGreenDoorFacingLeftAt110x22 { get; } = new("ColosseumGreenDoorFacingLeftAt110x22");
    public static LockedDoor ThePreciousEyeDoorFacingRight { get; } = new("ThePreciousEyeDoorFacingRight");
    public static LockedDoor HalfieClimbGreyDoorFacingRight { get; } = new("HalfieClimbGreyDoorFacingRight");
    public static LockedDoor BotwoonGreyDoorFacingRight { get; } = new("BotwoonGreyDoorFacingRight");
    public static LockedDoor DraygonGreyDoorFacingLeft { get; } = new("DraygonGreyDoorFacingLeft");
    public static LockedDoor DraygonGreyDoorFacingRight { get; } = new("DraygonGreyDoorFacingRight");
    /// <summary>
    /// The digit in Metroids1 through Metroids4 is part of each name and has no numeric meaning in
    /// this file. These doors are declared and listed in digit order 1 to 4.
    /// </summary>
    public static LockedDoor Metroids1GreyDoorFacingRight { get; } = new("Metroids1GreyDoorFacingRight");
    public static LockedDoor Metroids2GreyDoorFacingLeft { get; } = new("Metroids2GreyDoorFacingLeft");
    public static LockedDoor Metroids3GreyDoorFacingLeft { get; } = new("Metroids3GreyDoorFacingLeft");
    public static LockedDoor Metroids4GreyDoorFacingUp { get; } = new("Metroids4GreyDoorFacingUp");
    public static LockedDoor DustTorizoGreyDoorFacingLeft { get; } = new("DustTorizoGreyDoorFacingLeft");
    public static LockedDoor DustTorizoGreyDoorFacingRight { get; } = new("DustTorizoGreyDoorFacingRight");
    public static LockedDoor BigBoyGreyDoorFacingLeft { get; } = new("BigBoyGreyDoorFacingLeft");
    public static LockedDoor SeaweedRedDoorFacingLeft { get; } = new("SeaweedRedDoorFacingLeft");
    /// <summary>
    /// Like the Kraid door, this name repeats EyeDoor, and its string copies that spelling exactly.
    /// </summary>
    public static LockedDoor TourianEyeDoorEyeDoorFacingLeft { get; } = new("TourianEyeDoorEyeDoorFacingLeft");
    public static LockedDoor RinkaShaftRedDoorFacingRight { get; } = new("RinkaShaftRedDoorFacingRight");
    /// <summary>
    /// TourianEscape2, 3 and 4 are declared and listed in digit order. No TourianEscape1 door is
    /// declared in this file.
    /// </summary>
    public static LockedDoor TourianEscape2GreyDoorFacingDown { get; } = new("TourianEscape2GreyDoorFacingDown");
    public static LockedDoor TourianEscape3GreyDoorFacingRight { get; } = new("TourianEscape3GreyDoorFacingRight");
    /// <summary>
    /// This is the last door declared before All. A new door in this file must be declared above
    /// All and also written into All; a property added without a matching entry will never appear
    /// when walking the list.
    /// </summary>
    public static LockedDoor TourianEscape4GreyDoorFacingRight { get; } = new("TourianEscape4GreyDoorFacingRight");

    /// <summary>
    /// All is built by a collection expression that reads each door property declared above. Within
    /// one file the language runs static initializers in textual order, so moving this declaration
    /// above any door it names would store null for that entry. Across partial declarations of the
    /// class, the order of static initializers is not specified. A door declared in another part
    /// and listed here could therefore also be read as null. The IReadOnlyList type offers callers
    /// no way to add or remove entries.
    /// </summary>
    public static IReadOnlyList<LockedDoor> All { get; } =
    [
        LandingSiteGreenDoorFacingLeft,
        LandingSiteYellowDoorFacingLeft,
        LandingSiteGreyDoorFacingRight,
        LandingSiteGreyDoorFacingLeftAt142x70,
        LandingSiteGreyDoorFacingLeftAt142x22,
        ParlorRedDoorFacingLeft,
        ParlorGreyDoorFacingRightAt1x6,
        ParlorGreyDoorFacingRightAt17x38,
        ParlorGreyDoorFacingRightAt17x54,
        ParlorGreyDoorFacingLeft,
        ParlorGreyDoorFacingUp,
        WestOceanGreyDoorFacingLeft,
        WestOceanGreenDoorFacingLeft,
        CrateriaKihunterYellowDoorFacingLeft,
        CrateriaKihunterYellowDoorFacingUp,
        ForgottenHighwayElbowYellowDoorFacingUp,
        RedBrinstarElevatorYellowDoorFacingDown,
        ClimbGreyDoorFacingLeftAt46x6,
        ClimbGreyDoorFacingRight,
        ClimbYellowDoorFacingLeft,
        ClimbGreyDoorFacingLeftAt46x6WhenZebesTimebombSet,
        ClimbGreyDoorFacingLeftAt46x118,
        ClimbGreyDoorFacingLeftAt30x134,
        ClimbGreyDoorFacingRightWhenZebesTimebombSet,
        PitGreyDoorFacingRightNeverOpening,
        PitGreyDoorFacingLeft,
        PitGreyDoorFacingRightUntilEnemiesKilled,
        BombTorizoGreyDoor,
        BombTorizoGreyDoorFacingRight,
        FlywayRedDoorFacingLeft,
        GreenPiratesShaftRedDoorFacingLeft,
        GreenBrinstarMainShaftRedDoorFacingRightAt1x86,
        GreenBrinstarMainShaftRedDoorFacingRightAt1x70,
        GreenBrinstarMainShaftRedDoorFacingLeftAt14x70,
        GreenBrinstarMainShaftRedDoorFacingLeftAt14x102,
        GreenBrinstarMainShaftRedDoorFacingRightAt1x102,
        GreenBrinstarMainShaftGreyDoorFacingLeft,
        BrinstarPreMapGreyDoorFacingLeft,
        EarlySupersRedDoorFacingLeft,
        GreenBrinstarFirefleasGreenDoorFacingRight,
        BigPinkYellowDoorFacingLeft,
        BigPinkGreenDoorFacingLeft,
        BigPinkRedDoorFacingLeft,
        BigPinkRedDoorFacingRight,
        SporeSpawnKihuntersGreyDoorFacingRight,
        SporeSpawnKihuntersGreyDoorFacingDown,
        SporeSpawnGreenDoorFacingUp,
        PinkBrinstarPowerBombsGreyDoorFacingLeft,
        GreenHillZoneYellowDoorFacingLeft,
        MorphBallGreyDoorFacingRight,
        ConstructionZoneRedDoorFacingLeft,
        NoobBridgeGreenDoorFacingLeft,
        EtecoonEnergyTankGreenDoorFacingRight,
        SporeSpawnFarmingGreenDoorFacingRight,
        PinkBrinstarHoppersGreyDoorFacingRight,
        PinkBrinstarHoppersGreyDoorFacingLeft,
        RedTowerGreenDoorFacingRight,
        RedTowerYellowDoorFacingRight,
        RedBrinstarFirefleasRedDoorFacingRight,
        CaterpillarGreenDoorFacingRightAt1x54,
        CaterpillarYellowDoorFacingRight,
        CaterpillarGreenDoorFacingRightAt1x118,
        BetaPowerBombGreyDoorFacingLeft,
        BelowSpazerGreenDoorFacingLeft,
        WarehouseZeelaGreyDoorFacingRight,
        WarehouseEnergyTankGreyDoorFacingLeft,
        MiniKraidGreyDoorFacingLeft,
        MiniKraidGreyDoorFacingRight,
        KraidEyeDoorGreenDoorFacingLeft,
        KraidEyeDoorEyeDoorFacingLeft,
        KraidGreyDoorFacingLeft,
        KraidGreyDoorFacingRight,
        StatuesGreyDoorFacingRight,
        CathedralGreenDoorFacingLeft,
        CathedralEntranceRedDoorFacingLeft,
        BusinessCenterGreenDoorFacingRight,
        BusinessCenterYellowDoorFacingRight,
        BusinessCenterRedDoorFacingRight,
        CrocomireSpeedwayGreenDoorFacingUp,
        CrocomireGreyDoorFacingDown,
        HiJumpEnergyTankGreyDoorFacingLeft,
        PostCrocomireFarmingRedDoorFacingRight,
        PostCrocomireShaftRedDoorFacingLeft,
        BubbleMountainGreenDoorFacingRight,
        BubbleMountainGreenDoorFacingLeft,
        SpeedBoosterHallRedDoorFacingLeft,
        SingleChamberRedDoorFacingLeft,
        DoubleChamberRedDoorFacingLeft,
        KronicBoostYellowDoorFacingRight,
        GoldenTorizoGreyDoorFacingLeft,
        RidleyGreyDoorFacingLeft,
        RidleyGreyDoorFacingRight,
        LowerNorfairFarmingEyeDoorFacingRight,
        MickeyMouseGreyDoorFacingRight,
        RedKihunterShaftYellowDoorFacingUp,
        WastelandGreenDoorFacingRight,
        MetalPiratesGreyDoorFacingRight,
        AtticGreyDoorFacingRightUntilAreaBossDead,
        AtticGreyDoorFacingLeftUntilAreaBossDead,
        WreckedShipMainShaftGreyDoorFacingRight,
        WreckedShipMainShaftGreyDoorFacingLeft,
        WreckedShipMainShaftGreenDoorFacingUp,
        BasementEyeDoorFacingLeft,
        PhantoonGreyDoorFacingRight,
        BowlingAlleyGreyDoorFacingRight,
        AtticGreyDoorFacingRightUntilEnemiesKilled,
        AtticGreyDoorFacingLeftUntilEnemiesKilled,
        AtticGreyDoorFacingUp,
        ElectricDeathRedDoorFacingRight,
        GlassTunnelRedDoorFacingLeft,
        MainStreetRedDoorFacingLeft,
        FishTankRedDoorFacingLeft,
        CrabShaftGreenDoorFacingLeft,
        CrabHoleRedDoorFacingLeft,
        PlasmaGreyDoorFacingRight,
        MaridiaElevatorRedDoorFacingLeft,
        PlasmaSparkGreyDoorFacingLeft,
        PlasmaSparkGreenDoorFacingUp,
        OasisGreenDoorFacingDown,
        AqueductRedDoorFacingRight,
        ButterflyGreyDoorFacingLeft,
        ColosseumRedDoorFacingLeft,
        ColosseumGreenDoorFacingLeftAt78x38,
        ColosseumGreenDoorFacingLeftAt110x22,
        ThePreciousEyeDoorFacingRight,
        HalfieClimbGreyDoorFacingRight,
        BotwoonGreyDoorFacingRight,
        DraygonGreyDoorFacingLeft,
        DraygonGreyDoorFacingRight,
        Metroids1GreyDoorFacingRight,
        Metroids2GreyDoorFacingLeft,
        Metroids3GreyDoorFacingLeft,
        Metroids4GreyDoorFacingUp,
        DustTorizoGreyDoorFacingLeft,
        DustTorizoGreyDoorFacingRight,
        BigBoyGreyDoorFacingLeft,
        SeaweedRedDoorFacingLeft,
        TourianEyeDoorEyeDoorFacingLeft,
        RinkaShaftRedDoorFacingRight,
        TourianEscape2GreyDoorFacingDown,
        TourianEscape3GreyDoorFacingRight,
        TourianEscape4GreyDoorFacingRight
    ];
}
