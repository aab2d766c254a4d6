/*
 * Assigns fixed integers to door and item-location definitions, and translates in both directions
 * between a definition and its number. Two arrays pair each number with a definition. A nested
 * Index class turns each array into a number-to-placement dictionary and a placement-to-number
 * dictionary. The Number extension methods map a definition to its number and throw
 * ArgumentException when the definition is not listed. TryDoor and TryItem map a number back to a
 * definition and return false for unlisted numbers. Doors and item locations are numbered
 * separately, so the same integer can name one door and, separately, one item location.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.AssetExtraction.Progression;

/// <summary>
/// Stable C# coordinates for every retail door and item, independent of upstream asset text.
/// </summary>
public static partial class RoomPlacementNumbers
{
    /// <summary>
    /// Sets the range of numbers that TryDoor and TryItem accept: both check 0 through NumberCount
    /// - 1, which is 0 to 511. The highest number in either table is 172, so most of the range maps
    /// to nothing, and such numbers just give false. Changing this value moves only the accepted
    /// range. It does not affect which numbers the tables assign.
    /// </summary>
    public const int NumberCount = 512;

    /// <summary>
    /// Door number table. Each entry's number is the key TryDoor reads and the value Number returns
    /// for that door. Numbers run from 0 to 96, then resume at 128 and go up to 172. Numbers 97
    /// through 127 are unassigned, so TryDoor(100) returns false. Every number and every door must
    /// appear only once, because Index builds its dictionaries with ToDictionary, which throws on a
    /// duplicate key in either direction. Entries are matched by number, not by position, so their
    /// order in the list has no effect on lookups.
    /// </summary>
    private static readonly NumberedPlacement<LockedDoor>[] NumberedDoors =
    [
        new(0, LockedDoorDefinitions.LandingSiteGreenDoorFacingLeft),
        new(1, LockedDoorDefinitions.LandingSiteYellowDoorFacingLeft),
        new(2, LockedDoorDefinitions.LandingSiteGreyDoorFacingRight),
        new(3, LockedDoorDefinitions.LandingSiteGreyDoorFacingLeftAt142x70),
        new(4, LockedDoorDefinitions.LandingSiteGreyDoorFacingLeftAt142x22),
        new(5, LockedDoorDefinitions.ParlorRedDoorFacingLeft),
        new(6, LockedDoorDefinitions.ParlorGreyDoorFacingRightAt1x6),
        new(7, LockedDoorDefinitions.ParlorGreyDoorFacingRightAt17x38),
        new(8, LockedDoorDefinitions.ParlorGreyDoorFacingRightAt17x54),
        new(9, LockedDoorDefinitions.ParlorGreyDoorFacingLeft),
        new(10, LockedDoorDefinitions.ParlorGreyDoorFacingUp),
        new(11, LockedDoorDefinitions.WestOceanGreyDoorFacingLeft),
        new(12, LockedDoorDefinitions.WestOceanGreenDoorFacingLeft),
        new(13, LockedDoorDefinitions.CrateriaKihunterYellowDoorFacingLeft),
        new(14, LockedDoorDefinitions.CrateriaKihunterYellowDoorFacingUp),
        new(15, LockedDoorDefinitions.ForgottenHighwayElbowYellowDoorFacingUp),
        new(16, LockedDoorDefinitions.RedBrinstarElevatorYellowDoorFacingDown),
        new(17, LockedDoorDefinitions.ClimbGreyDoorFacingLeftAt46x6),
        new(18, LockedDoorDefinitions.ClimbGreyDoorFacingRight),
        new(19, LockedDoorDefinitions.ClimbYellowDoorFacingLeft),
        new(20, LockedDoorDefinitions.ClimbGreyDoorFacingLeftAt46x6WhenZebesTimebombSet),
        new(21, LockedDoorDefinitions.ClimbGreyDoorFacingLeftAt46x118),
        new(22, LockedDoorDefinitions.ClimbGreyDoorFacingLeftAt30x134),
        new(23, LockedDoorDefinitions.ClimbGreyDoorFacingRightWhenZebesTimebombSet),
        new(24, LockedDoorDefinitions.PitGreyDoorFacingRightNeverOpening),
        new(25, LockedDoorDefinitions.PitGreyDoorFacingLeft),
        new(26, LockedDoorDefinitions.PitGreyDoorFacingRightUntilEnemiesKilled),
        new(27, LockedDoorDefinitions.BombTorizoGreyDoor),
        new(28, LockedDoorDefinitions.BombTorizoGreyDoorFacingRight),
        new(29, LockedDoorDefinitions.FlywayRedDoorFacingLeft),
        new(30, LockedDoorDefinitions.GreenPiratesShaftRedDoorFacingLeft),
        new(31, LockedDoorDefinitions.GreenBrinstarMainShaftRedDoorFacingRightAt1x86),
        new(32, LockedDoorDefinitions.GreenBrinstarMainShaftRedDoorFacingRightAt1x70),
        new(33, LockedDoorDefinitions.GreenBrinstarMainShaftRedDoorFacingLeftAt14x70),
        new(34, LockedDoorDefinitions.GreenBrinstarMainShaftRedDoorFacingLeftAt14x102),
        new(35, LockedDoorDefinitions.GreenBrinstarMainShaftRedDoorFacingRightAt1x102),
        new(36, LockedDoorDefinitions.GreenBrinstarMainShaftGreyDoorFacingLeft),
        new(37, LockedDoorDefinitions.BrinstarPreMapGreyDoorFacingLeft),
        new(38, LockedDoorDefinitions.EarlySupersRedDoorFacingLeft),
        new(39, LockedDoorDefinitions.GreenBrinstarFirefleasGreenDoorFacingRight),
        new(40, LockedDoorDefinitions.BigPinkYellowDoorFacingLeft),
        new(41, LockedDoorDefinitions.BigPinkGreenDoorFacingLeft),
        new(42, LockedDoorDefinitions.BigPinkRedDoorFacingLeft),
        new(43, LockedDoorDefinitions.BigPinkRedDoorFacingRight),
        new(44, LockedDoorDefinitions.SporeSpawnKihuntersGreyDoorFacingRight),
        new(45, LockedDoorDefinitions.SporeSpawnKihuntersGreyDoorFacingDown),
        new(46, LockedDoorDefinitions.SporeSpawnGreenDoorFacingUp),
        new(47, LockedDoorDefinitions.PinkBrinstarPowerBombsGreyDoorFacingLeft),
        new(48, LockedDoorDefinitions.GreenHillZoneYellowDoorFacingLeft),
        new(49, LockedDoorDefinitions.MorphBallGreyDoorFacingRight),
        new(50, LockedDoorDefinitions.ConstructionZoneRedDoorFacingLeft),
        new(51, LockedDoorDefinitions.NoobBridgeGreenDoorFacingLeft),
        new(52, LockedDoorDefinitions.EtecoonEnergyTankGreenDoorFacingRight),
        new(53, LockedDoorDefinitions.SporeSpawnFarmingGreenDoorFacingRight),
        new(54, LockedDoorDefinitions.PinkBrinstarHoppersGreyDoorFacingRight),
        new(55, LockedDoorDefinitions.PinkBrinstarHoppersGreyDoorFacingLeft),
        new(56, LockedDoorDefinitions.RedTowerGreenDoorFacingRight),
        new(57, LockedDoorDefinitions.RedTowerYellowDoorFacingRight),
        new(58, LockedDoorDefinitions.RedBrinstarFirefleasRedDoorFacingRight),
        new(59, LockedDoorDefinitions.CaterpillarGreenDoorFacingRightAt1x54),
        new(60, LockedDoorDefinitions.CaterpillarYellowDoorFacingRight),
        new(61, LockedDoorDefinitions.CaterpillarGreenDoorFacingRightAt1x118),
        new(62, LockedDoorDefinitions.BetaPowerBombGreyDoorFacingLeft),
        new(63, LockedDoorDefinitions.BelowSpazerGreenDoorFacingLeft),
        new(64, LockedDoorDefinitions.WarehouseZeelaGreyDoorFacingRight),
        new(65, LockedDoorDefinitions.WarehouseEnergyTankGreyDoorFacingLeft),
        new(66, LockedDoorDefinitions.MiniKraidGreyDoorFacingLeft),
        new(67, LockedDoorDefinitions.MiniKraidGreyDoorFacingRight),
        new(68, LockedDoorDefinitions.KraidEyeDoorGreenDoorFacingLeft),
        new(69, LockedDoorDefinitions.KraidEyeDoorEyeDoorFacingLeft),
        new(70, LockedDoorDefinitions.KraidGreyDoorFacingLeft),
        new(71, LockedDoorDefinitions.KraidGreyDoorFacingRight),
        new(72, LockedDoorDefinitions.StatuesGreyDoorFacingRight),
        new(73, LockedDoorDefinitions.CathedralGreenDoorFacingLeft),
        new(74, LockedDoorDefinitions.CathedralEntranceRedDoorFacingLeft),
        new(75, LockedDoorDefinitions.BusinessCenterGreenDoorFacingRight),
        new(76, LockedDoorDefinitions.BusinessCenterYellowDoorFacingRight),
        new(77, LockedDoorDefinitions.BusinessCenterRedDoorFacingRight),
        new(78, LockedDoorDefinitions.CrocomireSpeedwayGreenDoorFacingUp),
        new(79, LockedDoorDefinitions.CrocomireGreyDoorFacingDown),
        new(80, LockedDoorDefinitions.HiJumpEnergyTankGreyDoorFacingLeft),
        new(81, LockedDoorDefinitions.PostCrocomireFarmingRedDoorFacingRight),
        new(82, LockedDoorDefinitions.PostCrocomireShaftRedDoorFacingLeft),
        new(83, LockedDoorDefinitions.BubbleMountainGreenDoorFacingRight),
        new(84, LockedDoorDefinitions.BubbleMountainGreenDoorFacingLeft),
        new(85, LockedDoorDefinitions.SpeedBoosterHallRedDoorFacingLeft),
        new(86, LockedDoorDefinitions.SingleChamberRedDoorFacingLeft),
        new(87, LockedDoorDefinitions.DoubleChamberRedDoorFacingLeft),
        new(88, LockedDoorDefinitions.KronicBoostYellowDoorFacingRight),
        new(89, LockedDoorDefinitions.GoldenTorizoGreyDoorFacingLeft),
        new(90, LockedDoorDefinitions.RidleyGreyDoorFacingLeft),
        new(91, LockedDoorDefinitions.RidleyGreyDoorFacingRight),
        new(92, LockedDoorDefinitions.LowerNorfairFarmingEyeDoorFacingRight),
        new(93, LockedDoorDefinitions.MickeyMouseGreyDoorFacingRight),
        new(94, LockedDoorDefinitions.RedKihunterShaftYellowDoorFacingUp),
        new(95, LockedDoorDefinitions.WastelandGreenDoorFacingRight),
        new(96, LockedDoorDefinitions.MetalPiratesGreyDoorFacingRight),
        new(128, LockedDoorDefinitions.AtticGreyDoorFacingRightUntilAreaBossDead),
        new(129, LockedDoorDefinitions.AtticGreyDoorFacingLeftUntilAreaBossDead),
        new(130, LockedDoorDefinitions.WreckedShipMainShaftGreyDoorFacingRight),
        new(131, LockedDoorDefinitions.WreckedShipMainShaftGreyDoorFacingLeft),
        new(132, LockedDoorDefinitions.WreckedShipMainShaftGreenDoorFacingUp),
        new(133, LockedDoorDefinitions.BasementEyeDoorFacingLeft),
        new(134, LockedDoorDefinitions.PhantoonGreyDoorFacingRight),
        new(135, LockedDoorDefinitions.BowlingAlleyGreyDoorFacingRight),
        new(136, LockedDoorDefinitions.AtticGreyDoorFacingRightUntilEnemiesKilled),
        new(137, LockedDoorDefinitions.AtticGreyDoorFacingLeftUntilEnemiesKilled),
        new(138, LockedDoorDefinitions.AtticGreyDoorFacingUp),
        new(139, LockedDoorDefinitions.ElectricDeathRedDoorFacingRight),
        new(140, LockedDoorDefinitions.GlassTunnelRedDoorFacingLeft),
        new(141, LockedDoorDefinitions.MainStreetRedDoorFacingLeft),
        new(142, LockedDoorDefinitions.FishTankRedDoorFacingLeft),
        new(143, LockedDoorDefinitions.CrabShaftGreenDoorFacingLeft),
        new(144, LockedDoorDefinitions.CrabHoleRedDoorFacingLeft),
        new(145, LockedDoorDefinitions.PlasmaGreyDoorFacingRight),
        new(146, LockedDoorDefinitions.MaridiaElevatorRedDoorFacingLeft),
        new(147, LockedDoorDefinitions.PlasmaSparkGreyDoorFacingLeft),
        new(148, LockedDoorDefinitions.PlasmaSparkGreenDoorFacingUp),
        new(149, LockedDoorDefinitions.OasisGreenDoorFacingDown),
        new(150, LockedDoorDefinitions.AqueductRedDoorFacingRight),
        new(151, LockedDoorDefinitions.ButterflyGreyDoorFacingLeft),
        new(152, LockedDoorDefinitions.ColosseumRedDoorFacingLeft),
        new(153, LockedDoorDefinitions.ColosseumGreenDoorFacingLeftAt78x38),
        new(154, LockedDoorDefinitions.ColosseumGreenDoorFacingLeftAt110x22),
        new(155, LockedDoorDefinitions.ThePreciousEyeDoorFacingRight),
        new(156, LockedDoorDefinitions.HalfieClimbGreyDoorFacingRight),
        new(157, LockedDoorDefinitions.BotwoonGreyDoorFacingRight),
        new(158, LockedDoorDefinitions.DraygonGreyDoorFacingLeft),
        new(159, LockedDoorDefinitions.DraygonGreyDoorFacingRight),
        new(160, LockedDoorDefinitions.Metroids1GreyDoorFacingRight),
        new(161, LockedDoorDefinitions.Metroids2GreyDoorFacingLeft),
        new(162, LockedDoorDefinitions.Metroids3GreyDoorFacingLeft),
        new(163, LockedDoorDefinitions.Metroids4GreyDoorFacingUp),
        new(164, LockedDoorDefinitions.DustTorizoGreyDoorFacingLeft),
        new(165, LockedDoorDefinitions.DustTorizoGreyDoorFacingRight),
        new(166, LockedDoorDefinitions.BigBoyGreyDoorFacingLeft),
        new(167, LockedDoorDefinitions.SeaweedRedDoorFacingLeft),
        new(168, LockedDoorDefinitions.TourianEyeDoorEyeDoorFacingLeft),
        new(169, LockedDoorDefinitions.RinkaShaftRedDoorFacingRight),
        new(170, LockedDoorDefinitions.TourianEscape2GreyDoorFacingDown),
        new(171, LockedDoorDefinitions.TourianEscape3GreyDoorFacingRight),
        new(172, LockedDoorDefinitions.TourianEscape4GreyDoorFacingRight)
    ];

    /// <summary>
    /// Item-location table, numbered independently of the doors. Unlike the door table, it has gaps
    /// inside its runs: 20, 32, 45 to 47, 69 and 72 are absent below 81, and 153 is absent between
    /// 128 and 154. TryItem returns false for all of these. The same uniqueness rule applies: a
    /// repeated number or a repeated location makes Index's initialization throw. A new item needs
    /// an unused number within 0 to NumberCount - 1, since TryItem rejects anything outside that
    /// range.
    /// </summary>
    private static readonly NumberedPlacement<ItemLocation>[] NumberedItems =
    [
        new(0, ItemLocationDefinitions.CrateriaPowerBombsExposedPowerBombTank),
        new(1, ItemLocationDefinitions.WestOceanExposedMissileTankAt2x91),
        new(2, ItemLocationDefinitions.WestOceanShotBlockMissileTank),
        new(3, ItemLocationDefinitions.WestOceanExposedMissileTankAt1x47),
        new(4, ItemLocationDefinitions.MoatExposedMissileTank),
        new(5, ItemLocationDefinitions.GauntletEnergyTankExposedEnergyTank),
        new(6, ItemLocationDefinitions.PitExposedMissileTank),
        new(7, ItemLocationDefinitions.BombTorizoChozoBombs),
        new(8, ItemLocationDefinitions.TerminatorExposedEnergyTank),
        new(9, ItemLocationDefinitions.GreenPiratesShaftExposedMissileTankAt13x27),
        new(10, ItemLocationDefinitions.GreenPiratesShaftExposedMissileTankAt2x27),
        new(11, ItemLocationDefinitions.CrateriaSuperExposedSuperMissileTank),
        new(12, ItemLocationDefinitions.FinalMissileExposedMissileTank),
        new(13, ItemLocationDefinitions.GreenBrinstarMainShaftChozoPowerBombTank),
        new(14, ItemLocationDefinitions.SporeSpawnSuperChozoSuperMissileTank),
        new(15, ItemLocationDefinitions.EarlySupersExposedMissileTank),
        new(16, ItemLocationDefinitions.EarlySupersExposedSuperMissileTank),
        new(17, ItemLocationDefinitions.BrinstarReserveTankChozoReserveTank),
        new(18, ItemLocationDefinitions.BrinstarReserveTankShotBlockMissileTank),
        new(19, ItemLocationDefinitions.BrinstarReserveTankExposedMissileTank),
        new(21, ItemLocationDefinitions.BigPinkExposedMissileTankAt36x50),
        new(22, ItemLocationDefinitions.BigPinkExposedMissileTankAt34x103),
        new(23, ItemLocationDefinitions.BigPinkChozoChargeBeam),
        new(24, ItemLocationDefinitions.PinkBrinstarPowerBombsExposedPowerBombTank),
        new(25, ItemLocationDefinitions.GreenHillZoneExposedMissileTank),
        new(26, ItemLocationDefinitions.MorphBallExposedMorphBall),
        new(27, ItemLocationDefinitions.MorphBallExposedPowerBombTank),
        new(28, ItemLocationDefinitions.BlueBrinstarEnergyTankExposedMissileTank),
        new(29, ItemLocationDefinitions.BlueBrinstarEnergyTankShotBlockEnergyTank),
        new(30, ItemLocationDefinitions.EtecoonEnergyTankExposedEnergyTank),
        new(31, ItemLocationDefinitions.EtecoonSuperExposedSuperMissileTank),
        new(33, ItemLocationDefinitions.WaterwayEnergyTankExposedEnergyTank),
        new(34, ItemLocationDefinitions.FirstMissileChozoMissileTank),
        new(35, ItemLocationDefinitions.HopperEnergyTankExposedEnergyTank),
        new(36, ItemLocationDefinitions.BillyMaysExposedMissileTank),
        new(37, ItemLocationDefinitions.BillyMaysShotBlockMissileTank),
        new(38, ItemLocationDefinitions.XrayScopeChozoXrayScope),
        new(39, ItemLocationDefinitions.BetaPowerBombExposedPowerBombTank),
        new(40, ItemLocationDefinitions.AlphaPowerBombChozoPowerBombTank),
        new(41, ItemLocationDefinitions.AlphaPowerBombExposedMissileTank),
        new(42, ItemLocationDefinitions.SpazerChozoSpazerBeam),
        new(43, ItemLocationDefinitions.WarehouseEnergyTankShotBlockEnergyTank),
        new(44, ItemLocationDefinitions.WarehouseKihunterShotBlockMissileTank),
        new(48, ItemLocationDefinitions.VariaSuitChozoVariaSuit),
        new(49, ItemLocationDefinitions.CathedralShotBlockMissileTank),
        new(50, ItemLocationDefinitions.IceBeamChozoIceBeam),
        new(51, ItemLocationDefinitions.CrumbleShaftShotBlockMissileTank),
        new(52, ItemLocationDefinitions.CrocomireExposedEnergyTank),
        new(53, ItemLocationDefinitions.HiJumpBootsChozoHiJumpBoots),
        new(54, ItemLocationDefinitions.CrocomireEscapeExposedMissileTank),
        new(55, ItemLocationDefinitions.HiJumpEnergyTankExposedMissileTank),
        new(56, ItemLocationDefinitions.HiJumpEnergyTankExposedEnergyTank),
        new(57, ItemLocationDefinitions.PostCrocomirePowerBombsExposedPowerBombTank),
        new(58, ItemLocationDefinitions.PostCrocomireMissileExposedMissileTank),
        new(59, ItemLocationDefinitions.PostCrocomireJumpExposedMissileTank),
        new(60, ItemLocationDefinitions.GrappleBeamChozoGrappleBeam),
        new(61, ItemLocationDefinitions.NorfairReserveTankChozoReserveTank),
        new(62, ItemLocationDefinitions.NorfairReserveTankShotBlockMissileTank),
        new(63, ItemLocationDefinitions.GreenBubblesMissilesExposedMissileTank),
        new(64, ItemLocationDefinitions.BubbleMountainExposedMissileTank),
        new(65, ItemLocationDefinitions.SpeedBoosterHallShotBlockMissileTank),
        new(66, ItemLocationDefinitions.SpeedBoosterChozoSpeedBooster),
        new(67, ItemLocationDefinitions.DoubleChamberExposedMissileTank),
        new(68, ItemLocationDefinitions.WaveBeamChozoWaveBeam),
        new(70, ItemLocationDefinitions.GoldenTorizoExposedMissileTank),
        new(71, ItemLocationDefinitions.GoldenTorizoShotBlockSuperMissileTank),
        new(73, ItemLocationDefinitions.MickeyMouseExposedMissileTank),
        new(74, ItemLocationDefinitions.LowerNorfairSpringBallMazeExposedMissileTank),
        new(75, ItemLocationDefinitions.LowerNorfairEscapePowerBombsExposedPowerBombTank),
        new(76, ItemLocationDefinitions.WastelandExposedPowerBombTank),
        new(77, ItemLocationDefinitions.ThreeMusketeersExposedMissileTank),
        new(78, ItemLocationDefinitions.RidleyEnergyTankShotBlockEnergyTank),
        new(79, ItemLocationDefinitions.ScrewAttackChozoScrewAttack),
        new(80, ItemLocationDefinitions.LowerNorfairFirefleaExposedEnergyTank),
        new(128, ItemLocationDefinitions.WreckedShipMainShaftExposedMissileTank),
        new(129, ItemLocationDefinitions.BowlingAlleyChozoReserveTank),
        new(130, ItemLocationDefinitions.BowlingAlleyExposedMissileTank),
        new(131, ItemLocationDefinitions.AssemblyLineExposedMissileTank),
        new(132, ItemLocationDefinitions.WreckedShipEnergyTankExposedEnergyTank),
        new(133, ItemLocationDefinitions.WreckedShipWestSuperExposedSuperMissileTank),
        new(134, ItemLocationDefinitions.WreckedShipEastSuperExposedSuperMissileTank),
        new(135, ItemLocationDefinitions.GravitySuitChozoGravitySuit),
        new(136, ItemLocationDefinitions.MainStreetExposedMissileTank),
        new(137, ItemLocationDefinitions.MainStreetExposedSuperMissileTank),
        new(138, ItemLocationDefinitions.MamaTurtleExposedEnergyTank),
        new(139, ItemLocationDefinitions.MamaTurtleShotBlockMissileTank),
        new(140, ItemLocationDefinitions.WateringHoleExposedSuperMissileTank),
        new(141, ItemLocationDefinitions.WateringHoleExposedMissileTank),
        new(142, ItemLocationDefinitions.PseudoPlasmaSparkExposedMissileTank),
        new(143, ItemLocationDefinitions.PlasmaChozoPlasmaBeam),
        new(144, ItemLocationDefinitions.WestSandHoleExposedMissileTank),
        new(145, ItemLocationDefinitions.WestSandHoleChozoReserveTank),
        new(146, ItemLocationDefinitions.EastSandHoleExposedMissileTank),
        new(147, ItemLocationDefinitions.EastSandHoleExposedPowerBombTank),
        new(148, ItemLocationDefinitions.AqueductExposedMissileTank),
        new(149, ItemLocationDefinitions.AqueductExposedSuperMissileTank),
        new(150, ItemLocationDefinitions.SpringballChozoSpringBall),
        new(151, ItemLocationDefinitions.ThePreciousShotBlockMissileTank),
        new(152, ItemLocationDefinitions.BotwoonEnergyTankExposedEnergyTank),
        new(154, ItemLocationDefinitions.SpaceJumpChozoSpaceJump)
    ];

    /// <summary>
    /// Maps a door definition to its table number through the reverse dictionary. The null check
    /// runs first, and its result is used as the lookup key. A door that is not in NumberedDoors,
    /// judged by LockedDoor's equality, yields an ArgumentException naming the door through its
    /// string form, rather than a sentinel value. For example, LandingSiteGreenDoorFacingLeft
    /// returns 0 and AtticGreyDoorFacingRightUntilAreaBossDead returns 128. It is called as an
    /// extension, as door.Number().
    /// </summary>
    public static int Number(this LockedDoor door) =>
        Index.DoorNumbers.TryGetValue(Ensure.NotNull(door, nameof(door)), out int number)
            ? number
            : throw new ArgumentException($"{door} is not a retail door.", nameof(door));

    /// <summary>
    /// Item counterpart of the door Number: it returns 7 for BombTorizoChozoBombs and 154 for
    /// SpaceJumpChozoSpaceJump. It throws ArgumentException for a location missing from
    /// NumberedItems. Because doors and items reuse the same integers, a number from here belongs
    /// with TryItem. Passing it to TryDoor would find whatever door has that number, for example 7
    /// gives ParlorGreyDoorFacingRightAt17x38.
    /// </summary>
    public static int Number(this ItemLocation location) =>
        Index.ItemNumbers.TryGetValue(Ensure.NotNull(location, nameof(location)), out int number)
            ? number
            : throw new ArgumentException($"{location} is not a retail item location.", nameof(location));

    /// <summary>
    /// Reverse lookup from number to door. The number first goes through Ensure.BetweenInclusive
    /// with bounds 0 and NumberCount - 1, and the value that call returns becomes the dictionary
    /// key. Inside that range, an unassigned number gives false with door left null, which
    /// NotNullWhen(true) tells the compiler. For example, TryDoor(2) yields
    /// LandingSiteGreyDoorFacingRight, while TryDoor(97) yields false. For any listed door d,
    /// TryDoor(d.Number(), out x) gives back an x equal to d.
    /// </summary>
    public static bool TryDoor(int number, [System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out LockedDoor? door) =>
        Index.Doors.TryGetValue(Ensure.BetweenInclusive(0, NumberCount - 1, number, nameof(number)), out door);

    /// <summary>
    /// Same lookup for item locations. TryItem(0) yields CrateriaPowerBombsExposedPowerBombTank.
    /// TryItem(20) and TryItem(153) give false with location null. A number outside 0 to 511 goes
    /// to the range check before any dictionary lookup happens.
    /// </summary>
    public static bool TryItem(int number, [System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ItemLocation? location) =>
        Index.Items.TryGetValue(Ensure.BetweenInclusive(0, NumberCount - 1, number, nameof(number)), out location);

    /// <summary>
    /// Holds the four lookup dictionaries built from the two tables. As a separate static class,
    /// its field initializers run no later than the first use of Index, which comes from one of the
    /// four public lookups. Reading NumberedDoors or NumberedItems from here requires the outer
    /// class's fields to be initialized first. If a ToDictionary call throws, Index fails to
    /// initialize, and every later use of it raises TypeInitializationException. Nothing here
    /// modifies the dictionaries after they are built.
    /// </summary>
    private static class Index
    {
        /// <summary>
        /// Number-to-door map behind TryDoor. A number repeated in NumberedDoors makes this
        /// ToDictionary call throw.
        /// </summary>
        internal static readonly Dictionary<int, LockedDoor> Doors = NumberedDoors.ToDictionary(
            static entry => entry.Number,
            static entry => entry.Placement);
        /// <summary>
        /// Door-to-number map behind the LockedDoor Number extension, keyed by LockedDoor's
        /// equality and hash code. Listing the same door under two numbers throws here, so each
        /// listed door ends up with exactly one number.
        /// </summary>
        internal static readonly Dictionary<LockedDoor, int> DoorNumbers = NumberedDoors.ToDictionary(
            static entry => entry.Placement,
            static entry => entry.Number);
        /// <summary>
        /// Number-to-location map behind TryItem. A repeated item number throws here, just as a
        /// repeated door number does for Doors.
        /// </summary>
        internal static readonly Dictionary<int, ItemLocation> Items = NumberedItems.ToDictionary(
            static entry => entry.Number,
            static entry => entry.Placement);
        /// <summary>
        /// Location-to-number map behind the ItemLocation Number extension. Together with Items, it
        /// makes listed numbers and listed locations correspond one to one, so Number followed by
        /// TryItem returns the starting location.
        /// </summary>
        internal static readonly Dictionary<ItemLocation, int> ItemNumbers = NumberedItems.ToDictionary(
            static entry => entry.Placement,
            static entry => entry.Number);
    }
}
