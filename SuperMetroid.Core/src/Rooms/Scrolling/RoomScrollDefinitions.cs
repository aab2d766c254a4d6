/*
 * Holds every named scroll layout as one static instance that room states point at. Two implicit
 * layouts apply a single scroll state to every screen, and the rest are explicit layouts built
 * from a name and a cell list, each currently from an empty collection expression. Static
 * initializers run in textual order, so every layout property is already set when the Explicit
 * list at the end gathers them; placing that list above the properties would fill it with nulls.
 * Each layout's name comes from nameof, so it always equals its property name and is unique within
 * the class.
 */
namespace SuperMetroid.Core.Rooms.Scrolling;

/// <summary>
/// The named scroll layouts that room states use: two implicit layouts shared by many rooms, and
/// one explicit layout per room whose screens don't share a single bottom-row state.
/// </summary>
/// <remarks>
/// The cells of each explicit layout are the game's own scroll tables, which this repository
/// doesn't hold (AssetExtraction knows only where each table starts in the game image). Until they are
/// listed here, an explicit layout holds no cells and <see cref="RoomScrollGrid.FromDefinition"/>
/// refuses its room.
/// </remarks>
public static partial class RoomScrollDefinitions
{
    /// <summary>Every screen open, the bottom row held aligned to its top.</summary>
    public static RoomScrollDefinition OpenWithTopAlignedBottomRow { get; } =
        RoomScrollDefinition.Implicit(nameof(OpenWithTopAlignedBottomRow), RoomScrollState.OpenAlignedToTop);

    /// <summary>Every screen open.</summary>
    public static RoomScrollDefinition AllOpen { get; } =
        RoomScrollDefinition.Implicit(nameof(AllOpen), RoomScrollState.Open);

    /// <summary>
    /// The explicit layouts are declared in the same order as the Explicit list, so a layout's
    /// index there equals its position here, with LandingSite at 0. Explicit is written out by hand
    /// rather than gathered from these properties, so a new layout needs both a property here and
    /// an entry in the list at the matching place. A layout left out of the list is still reachable
    /// through its property but is skipped by anything that walks Explicit.
    /// </summary>
    public static RoomScrollDefinition.ExplicitLayout LandingSite { get; } = new(nameof(LandingSite), []);
    /// <summary>
    /// A getter-only auto-property with an initializer is built once, when the class is
    /// initialized. Every room state that refers to Parlor therefore holds the same instance, and
    /// reference equality is enough to tell two layouts apart.
    /// </summary>
    public static RoomScrollDefinition.ExplicitLayout Parlor { get; } = new(nameof(Parlor), []);
    public static RoomScrollDefinition.ExplicitLayout CrateriaPowerBombs { get; } = new(nameof(CrateriaPowerBombs), []);
    /// <summary>
    /// WestOcean and EastOcean are separate objects with their own names and cell lists. The shared
    /// word in their names links nothing, and giving one cells leaves the other as it is.
    /// </summary>
    public static RoomScrollDefinition.ExplicitLayout WestOcean { get; } = new(nameof(WestOcean), []);
    public static RoomScrollDefinition.ExplicitLayout CrateriaKihunter { get; } = new(nameof(CrateriaKihunter), []);
    public static RoomScrollDefinition.ExplicitLayout ForgottenHighwayElevator { get; } = new(nameof(ForgottenHighwayElevator), []);
    public static RoomScrollDefinition.ExplicitLayout EastOcean { get; } = new(nameof(EastOcean), []);
    public static RoomScrollDefinition.ExplicitLayout ForgottenHighwayElbow { get; } = new(nameof(ForgottenHighwayElbow), []);
    public static RoomScrollDefinition.ExplicitLayout RedBrinstarElevator { get; } = new(nameof(RedBrinstarElevator), []);
    public static RoomScrollDefinition.ExplicitLayout GauntletEnergyTank { get; } = new(nameof(GauntletEnergyTank), []);
    /// <summary>
    /// Climb sits at index 10 of Explicit, because ten layouts are declared before it.
    /// </summary>
    public static RoomScrollDefinition.ExplicitLayout Climb { get; } = new(nameof(Climb), []);
    public static RoomScrollDefinition.ExplicitLayout Pit { get; } = new(nameof(Pit), []);
    public static RoomScrollDefinition.ExplicitLayout ElevatorToBlueBrinstar { get; } = new(nameof(ElevatorToBlueBrinstar), []);
    public static RoomScrollDefinition.ExplicitLayout GreenBrinstarElevator { get; } = new(nameof(GreenBrinstarElevator), []);
    public static RoomScrollDefinition.ExplicitLayout GreenPiratesShaft { get; } = new(nameof(GreenPiratesShaft), []);
    public static RoomScrollDefinition.ExplicitLayout CrateriaSuper { get; } = new(nameof(CrateriaSuper), []);
    public static RoomScrollDefinition.ExplicitLayout FinalMissileBombway { get; } = new(nameof(FinalMissileBombway), []);
    public static RoomScrollDefinition.ExplicitLayout FinalMissile { get; } = new(nameof(FinalMissile), []);
    public static RoomScrollDefinition.ExplicitLayout GreenBrinstarMainShaft { get; } = new(nameof(GreenBrinstarMainShaft), []);
    public static RoomScrollDefinition.ExplicitLayout SporeSpawnSuper { get; } = new(nameof(SporeSpawnSuper), []);
    public static RoomScrollDefinition.ExplicitLayout EarlySupers { get; } = new(nameof(EarlySupers), []);
    public static RoomScrollDefinition.ExplicitLayout BrinstarReserveTank { get; } = new(nameof(BrinstarReserveTank), []);
    public static RoomScrollDefinition.ExplicitLayout GreenBrinstarMissileRefill { get; } = new(nameof(GreenBrinstarMissileRefill), []);
    public static RoomScrollDefinition.ExplicitLayout Dachora { get; } = new(nameof(Dachora), []);
    public static RoomScrollDefinition.ExplicitLayout BigPink { get; } = new(nameof(BigPink), []);
    public static RoomScrollDefinition.ExplicitLayout PinkBrinstarPowerBombs { get; } = new(nameof(PinkBrinstarPowerBombs), []);
    public static RoomScrollDefinition.ExplicitLayout GreenHillZone { get; } = new(nameof(GreenHillZone), []);
    /// <summary>
    /// The name string nameof yields here is "MorphBall", the same text as
    /// InWorldCollectibleKind.MorphBall. This property is a layout object, not an enum value, so
    /// any mapping keyed on bare names across these sets would see a collision.
    /// </summary>
    public static RoomScrollDefinition.ExplicitLayout MorphBall { get; } = new(nameof(MorphBall), []);
    public static RoomScrollDefinition.ExplicitLayout ConstructionZone { get; } = new(nameof(ConstructionZone), []);
    public static RoomScrollDefinition.ExplicitLayout BlueBrinstarEnergyTank { get; } = new(nameof(BlueBrinstarEnergyTank), []);
    public static RoomScrollDefinition.ExplicitLayout GreenBrinstarBeetoms { get; } = new(nameof(GreenBrinstarBeetoms), []);
    public static RoomScrollDefinition.ExplicitLayout EtecoonEnergyTank { get; } = new(nameof(EtecoonEnergyTank), []);
    public static RoomScrollDefinition.ExplicitLayout EtecoonSuper { get; } = new(nameof(EtecoonSuper), []);
    public static RoomScrollDefinition.ExplicitLayout SporeSpawnFarming { get; } = new(nameof(SporeSpawnFarming), []);
    public static RoomScrollDefinition.ExplicitLayout WaterwayEnergyTank { get; } = new(nameof(WaterwayEnergyTank), []);
    /// <summary>
    /// RedTower is at index 35 of Explicit.
    /// </summary>
    public static RoomScrollDefinition.ExplicitLayout RedTower { get; } = new(nameof(RedTower), []);
    public static RoomScrollDefinition.ExplicitLayout RedBrinstarFirefleas { get; } = new(nameof(RedBrinstarFirefleas), []);
    public static RoomScrollDefinition.ExplicitLayout Caterpillar { get; } = new(nameof(Caterpillar), []);
    public static RoomScrollDefinition.ExplicitLayout BetaPowerBomb { get; } = new(nameof(BetaPowerBomb), []);
    public static RoomScrollDefinition.ExplicitLayout AlphaPowerBomb { get; } = new(nameof(AlphaPowerBomb), []);
    public static RoomScrollDefinition.ExplicitLayout BelowSpazer { get; } = new(nameof(BelowSpazer), []);
    public static RoomScrollDefinition.ExplicitLayout Spazer { get; } = new(nameof(Spazer), []);
    public static RoomScrollDefinition.ExplicitLayout WarehouseZeela { get; } = new(nameof(WarehouseZeela), []);
    public static RoomScrollDefinition.ExplicitLayout WarehouseKihunter { get; } = new(nameof(WarehouseKihunter), []);
    /// <summary>
    /// KraidEyeDoor and Kraid are distinct layouts even though one name starts with the other.
    /// Because names come from nameof, no two layouts in this class can share the same name string,
    /// but matching by prefix would catch both.
    /// </summary>
    public static RoomScrollDefinition.ExplicitLayout KraidEyeDoor { get; } = new(nameof(KraidEyeDoor), []);
    public static RoomScrollDefinition.ExplicitLayout Kraid { get; } = new(nameof(Kraid), []);
    public static RoomScrollDefinition.ExplicitLayout Statues { get; } = new(nameof(Statues), []);
    public static RoomScrollDefinition.ExplicitLayout WarehouseEntrance { get; } = new(nameof(WarehouseEntrance), []);
    public static RoomScrollDefinition.ExplicitLayout IceBeamGate { get; } = new(nameof(IceBeamGate), []);
    public static RoomScrollDefinition.ExplicitLayout IceBeamSnake { get; } = new(nameof(IceBeamSnake), []);
    public static RoomScrollDefinition.ExplicitLayout CrocomireSpeedway { get; } = new(nameof(CrocomireSpeedway), []);
    public static RoomScrollDefinition.ExplicitLayout Crocomire { get; } = new(nameof(Crocomire), []);
    public static RoomScrollDefinition.ExplicitLayout CrocomireEscape { get; } = new(nameof(CrocomireEscape), []);
    public static RoomScrollDefinition.ExplicitLayout HiJumpEnergyTank { get; } = new(nameof(HiJumpEnergyTank), []);
    public static RoomScrollDefinition.ExplicitLayout PostCrocomireFarming { get; } = new(nameof(PostCrocomireFarming), []);
    public static RoomScrollDefinition.ExplicitLayout PostCrocomireShaft { get; } = new(nameof(PostCrocomireShaft), []);
    public static RoomScrollDefinition.ExplicitLayout PostCrocomireJump { get; } = new(nameof(PostCrocomireJump), []);
    /// <summary>
    /// The trailing digit is part of the name string "GrappleTutorial2", not a separate index, and
    /// plays no part in the layout's position in Explicit.
    /// </summary>
    public static RoomScrollDefinition.ExplicitLayout GrappleTutorial2 { get; } = new(nameof(GrappleTutorial2), []);
    /// <summary>
    /// Like MorphBall, this name's text matches an InWorldCollectibleKind member, GrappleBeam,
    /// while holding a layout rather than a collectible.
    /// </summary>
    public static RoomScrollDefinition.ExplicitLayout GrappleBeam { get; } = new(nameof(GrappleBeam), []);
    public static RoomScrollDefinition.ExplicitLayout GreenBubblesMissiles { get; } = new(nameof(GreenBubblesMissiles), []);
    public static RoomScrollDefinition.ExplicitLayout BubbleMountain { get; } = new(nameof(BubbleMountain), []);
    public static RoomScrollDefinition.ExplicitLayout SingleChamber { get; } = new(nameof(SingleChamber), []);
    public static RoomScrollDefinition.ExplicitLayout DoubleChamber { get; } = new(nameof(DoubleChamber), []);
    public static RoomScrollDefinition.ExplicitLayout Volcano { get; } = new(nameof(Volcano), []);
    public static RoomScrollDefinition.ExplicitLayout KronicBoost { get; } = new(nameof(KronicBoost), []);
    public static RoomScrollDefinition.ExplicitLayout PurpleShaft { get; } = new(nameof(PurpleShaft), []);
    public static RoomScrollDefinition.ExplicitLayout LowerNorfairElevator { get; } = new(nameof(LowerNorfairElevator), []);
    public static RoomScrollDefinition.ExplicitLayout UpperNorfairFarming { get; } = new(nameof(UpperNorfairFarming), []);
    public static RoomScrollDefinition.ExplicitLayout BatCave { get; } = new(nameof(BatCave), []);
    public static RoomScrollDefinition.ExplicitLayout FrogSpeedway { get; } = new(nameof(FrogSpeedway), []);
    public static RoomScrollDefinition.ExplicitLayout RedPirateShaft { get; } = new(nameof(RedPirateShaft), []);
    public static RoomScrollDefinition.ExplicitLayout LowerNorfairElevatorSave { get; } = new(nameof(LowerNorfairElevatorSave), []);
    public static RoomScrollDefinition.ExplicitLayout AcidStatue { get; } = new(nameof(AcidStatue), []);
    public static RoomScrollDefinition.ExplicitLayout MainHall { get; } = new(nameof(MainHall), []);
    public static RoomScrollDefinition.ExplicitLayout GoldenTorizo { get; } = new(nameof(GoldenTorizo), []);
    /// <summary>
    /// Ridley is at index 75 of Explicit.
    /// </summary>
    public static RoomScrollDefinition.ExplicitLayout Ridley { get; } = new(nameof(Ridley), []);
    public static RoomScrollDefinition.ExplicitLayout FastPillarsSetup { get; } = new(nameof(FastPillarsSetup), []);
    public static RoomScrollDefinition.ExplicitLayout MickeyMouse { get; } = new(nameof(MickeyMouse), []);
    public static RoomScrollDefinition.ExplicitLayout WorstRoomInTheGame { get; } = new(nameof(WorstRoomInTheGame), []);
    public static RoomScrollDefinition.ExplicitLayout LowerNorfairSpringBallMaze { get; } = new(nameof(LowerNorfairSpringBallMaze), []);
    public static RoomScrollDefinition.ExplicitLayout RedKihunterShaft { get; } = new(nameof(RedKihunterShaft), []);
    public static RoomScrollDefinition.ExplicitLayout Wasteland { get; } = new(nameof(Wasteland), []);
    public static RoomScrollDefinition.ExplicitLayout ThreeMusketeers { get; } = new(nameof(ThreeMusketeers), []);
    public static RoomScrollDefinition.ExplicitLayout LowerNorfairFireflea { get; } = new(nameof(LowerNorfairFireflea), []);
    public static RoomScrollDefinition.ExplicitLayout BowlingAlley { get; } = new(nameof(BowlingAlley), []);
    public static RoomScrollDefinition.ExplicitLayout Attic { get; } = new(nameof(Attic), []);
    /// <summary>
    /// WreckedShipMainShaft is at index 86 of Explicit.
    /// </summary>
    public static RoomScrollDefinition.ExplicitLayout WreckedShipMainShaft { get; } = new(nameof(WreckedShipMainShaft), []);
    public static RoomScrollDefinition.ExplicitLayout ElectricDeath { get; } = new(nameof(ElectricDeath), []);
    public static RoomScrollDefinition.ExplicitLayout Basement { get; } = new(nameof(Basement), []);
    public static RoomScrollDefinition.ExplicitLayout Phantoon { get; } = new(nameof(Phantoon), []);
    public static RoomScrollDefinition.ExplicitLayout SpongeBath { get; } = new(nameof(SpongeBath), []);
    public static RoomScrollDefinition.ExplicitLayout WreckedShipWestSuper { get; } = new(nameof(WreckedShipWestSuper), []);
    public static RoomScrollDefinition.ExplicitLayout WreckedShipEastSuper { get; } = new(nameof(WreckedShipEastSuper), []);
    public static RoomScrollDefinition.ExplicitLayout GlassTunnel { get; } = new(nameof(GlassTunnel), []);
    public static RoomScrollDefinition.ExplicitLayout WestTunnel { get; } = new(nameof(WestTunnel), []);
    public static RoomScrollDefinition.ExplicitLayout EastTunnel { get; } = new(nameof(EastTunnel), []);
    public static RoomScrollDefinition.ExplicitLayout MainStreet { get; } = new(nameof(MainStreet), []);
    public static RoomScrollDefinition.ExplicitLayout FishTank { get; } = new(nameof(FishTank), []);
    public static RoomScrollDefinition.ExplicitLayout MamaTurtle { get; } = new(nameof(MamaTurtle), []);
    public static RoomScrollDefinition.ExplicitLayout CrabTunnel { get; } = new(nameof(CrabTunnel), []);
    public static RoomScrollDefinition.ExplicitLayout MtEverest { get; } = new(nameof(MtEverest), []);
    public static RoomScrollDefinition.ExplicitLayout RedFish { get; } = new(nameof(RedFish), []);
    public static RoomScrollDefinition.ExplicitLayout WateringHole { get; } = new(nameof(WateringHole), []);
    public static RoomScrollDefinition.ExplicitLayout NorthwestMaridiaBug { get; } = new(nameof(NorthwestMaridiaBug), []);
    public static RoomScrollDefinition.ExplicitLayout CrabShaft { get; } = new(nameof(CrabShaft), []);
    public static RoomScrollDefinition.ExplicitLayout PseudoPlasmaSpark { get; } = new(nameof(PseudoPlasmaSpark), []);
    public static RoomScrollDefinition.ExplicitLayout CrabHole { get; } = new(nameof(CrabHole), []);
    public static RoomScrollDefinition.ExplicitLayout WestSandHallTunnel { get; } = new(nameof(WestSandHallTunnel), []);
    public static RoomScrollDefinition.ExplicitLayout PlasmaTutorial { get; } = new(nameof(PlasmaTutorial), []);
    /// <summary>
    /// Plasma is at index 109 of Explicit. Its name is also the leading text of PlasmaTutorial,
    /// PlasmaSpark and PlasmaBeachQuicksand, which are separate layouts.
    /// </summary>
    public static RoomScrollDefinition.ExplicitLayout Plasma { get; } = new(nameof(Plasma), []);
    public static RoomScrollDefinition.ExplicitLayout ThreadTheNeedle { get; } = new(nameof(ThreadTheNeedle), []);
    public static RoomScrollDefinition.ExplicitLayout MaridiaElevator { get; } = new(nameof(MaridiaElevator), []);
    public static RoomScrollDefinition.ExplicitLayout PlasmaSpark { get; } = new(nameof(PlasmaSpark), []);
    public static RoomScrollDefinition.ExplicitLayout Kassiuz { get; } = new(nameof(Kassiuz), []);
    public static RoomScrollDefinition.ExplicitLayout BugSandHole { get; } = new(nameof(BugSandHole), []);
    public static RoomScrollDefinition.ExplicitLayout Oasis { get; } = new(nameof(Oasis), []);
    public static RoomScrollDefinition.ExplicitLayout WestSandHole { get; } = new(nameof(WestSandHole), []);
    public static RoomScrollDefinition.ExplicitLayout EastSandHole { get; } = new(nameof(EastSandHole), []);
    public static RoomScrollDefinition.ExplicitLayout WestAqueductQuicksand { get; } = new(nameof(WestAqueductQuicksand), []);
    public static RoomScrollDefinition.ExplicitLayout EastAqueductQuicksand { get; } = new(nameof(EastAqueductQuicksand), []);
    public static RoomScrollDefinition.ExplicitLayout Aqueduct { get; } = new(nameof(Aqueduct), []);
    public static RoomScrollDefinition.ExplicitLayout BotwoonHallway { get; } = new(nameof(BotwoonHallway), []);
    public static RoomScrollDefinition.ExplicitLayout Pants { get; } = new(nameof(Pants), []);
    public static RoomScrollDefinition.ExplicitLayout EastPants { get; } = new(nameof(EastPants), []);
    /// <summary>
    /// Spelled Springball, while InWorldCollectibleKind has SpringBall. The strings from nameof are
    /// case-sensitive, so "Springball" and "SpringBall" compare unequal under ordinal comparison,
    /// and only a case-insensitive comparison would match them.
    /// </summary>
    public static RoomScrollDefinition.ExplicitLayout Springball { get; } = new(nameof(Springball), []);
    public static RoomScrollDefinition.ExplicitLayout BelowBotwoonEnergyTank { get; } = new(nameof(BelowBotwoonEnergyTank), []);
    public static RoomScrollDefinition.ExplicitLayout Colosseum { get; } = new(nameof(Colosseum), []);
    public static RoomScrollDefinition.ExplicitLayout AqueductSave { get; } = new(nameof(AqueductSave), []);
    public static RoomScrollDefinition.ExplicitLayout ThePrecious { get; } = new(nameof(ThePrecious), []);
    public static RoomScrollDefinition.ExplicitLayout BotwoonEnergyTank { get; } = new(nameof(BotwoonEnergyTank), []);
    public static RoomScrollDefinition.ExplicitLayout PlasmaBeachQuicksand { get; } = new(nameof(PlasmaBeachQuicksand), []);
    public static RoomScrollDefinition.ExplicitLayout BotwoonQuicksand { get; } = new(nameof(BotwoonQuicksand), []);
    public static RoomScrollDefinition.ExplicitLayout Shaktool { get; } = new(nameof(Shaktool), []);
    public static RoomScrollDefinition.ExplicitLayout HalfieClimb { get; } = new(nameof(HalfieClimb), []);
    public static RoomScrollDefinition.ExplicitLayout Botwoon { get; } = new(nameof(Botwoon), []);
    /// <summary>
    /// SpaceJump's name text equals InWorldCollectibleKind.SpaceJump, but the two are unrelated
    /// values of different types.
    /// </summary>
    public static RoomScrollDefinition.ExplicitLayout SpaceJump { get; } = new(nameof(SpaceJump), []);
    public static RoomScrollDefinition.ExplicitLayout MaridiaEnergyRefill { get; } = new(nameof(MaridiaEnergyRefill), []);
    public static RoomScrollDefinition.ExplicitLayout WestCactusAlley { get; } = new(nameof(WestCactusAlley), []);
    public static RoomScrollDefinition.ExplicitLayout EastCactusAlley { get; } = new(nameof(EastCactusAlley), []);
    /// <summary>
    /// Draygon is at index 139 of Explicit.
    /// </summary>
    public static RoomScrollDefinition.ExplicitLayout Draygon { get; } = new(nameof(Draygon), []);
    public static RoomScrollDefinition.ExplicitLayout TourianFirst { get; } = new(nameof(TourianFirst), []);
    /// <summary>
    /// Metroids1 to Metroids4 are four independent layouts. Their digits live only in their names,
    /// and the four are kept in order only by their consecutive places in Explicit, at indexes 141
    /// to 144.
    /// </summary>
    public static RoomScrollDefinition.ExplicitLayout Metroids1 { get; } = new(nameof(Metroids1), []);
    public static RoomScrollDefinition.ExplicitLayout Metroids2 { get; } = new(nameof(Metroids2), []);
    public static RoomScrollDefinition.ExplicitLayout Metroids3 { get; } = new(nameof(Metroids3), []);
    public static RoomScrollDefinition.ExplicitLayout Metroids4 { get; } = new(nameof(Metroids4), []);
    public static RoomScrollDefinition.ExplicitLayout BlueHopper { get; } = new(nameof(BlueHopper), []);
    public static RoomScrollDefinition.ExplicitLayout DustTorizo { get; } = new(nameof(DustTorizo), []);
    public static RoomScrollDefinition.ExplicitLayout BigBoy { get; } = new(nameof(BigBoy), []);
    public static RoomScrollDefinition.ExplicitLayout Seaweed { get; } = new(nameof(Seaweed), []);
    public static RoomScrollDefinition.ExplicitLayout TourianRecharge { get; } = new(nameof(TourianRecharge), []);
    /// <summary>
    /// MotherBrain is at index 150 of Explicit, and MotherBrainSave, whose name begins with the
    /// same text, is a separate layout at index 153.
    /// </summary>
    public static RoomScrollDefinition.ExplicitLayout MotherBrain { get; } = new(nameof(MotherBrain), []);
    public static RoomScrollDefinition.ExplicitLayout TourianEyeDoor { get; } = new(nameof(TourianEyeDoor), []);
    public static RoomScrollDefinition.ExplicitLayout RinkaShaft { get; } = new(nameof(RinkaShaft), []);
    public static RoomScrollDefinition.ExplicitLayout MotherBrainSave { get; } = new(nameof(MotherBrainSave), []);
    /// <summary>
    /// TourianEscape1 to TourianEscape4 are four separate layouts at indexes 154 to 157. The digits
    /// are name text only, and nothing here relates the four except their order in Explicit.
    /// </summary>
    public static RoomScrollDefinition.ExplicitLayout TourianEscape1 { get; } = new(nameof(TourianEscape1), []);
    public static RoomScrollDefinition.ExplicitLayout TourianEscape2 { get; } = new(nameof(TourianEscape2), []);
    public static RoomScrollDefinition.ExplicitLayout TourianEscape3 { get; } = new(nameof(TourianEscape3), []);
    public static RoomScrollDefinition.ExplicitLayout TourianEscape4 { get; } = new(nameof(TourianEscape4), []);
    /// <summary>
    /// UpperTourianSave is the last explicit layout and the last entry of Explicit, at index 158,
    /// so Explicit holds 159 layouts in all.
    /// </summary>
    public static RoomScrollDefinition.ExplicitLayout UpperTourianSave { get; } = new(nameof(UpperTourianSave), []);

    /// <summary>Every explicit layout, in the order of their tables in the game image.</summary>
    public static IReadOnlyList<RoomScrollDefinition.ExplicitLayout> Explicit { get; } =
    [
        LandingSite,
        Parlor,
        CrateriaPowerBombs,
        WestOcean,
        CrateriaKihunter,
        ForgottenHighwayElevator,
        EastOcean,
        ForgottenHighwayElbow,
        RedBrinstarElevator,
        GauntletEnergyTank,
        Climb,
        Pit,
        ElevatorToBlueBrinstar,
        GreenBrinstarElevator,
        GreenPiratesShaft,
        CrateriaSuper,
        FinalMissileBombway,
        FinalMissile,
        GreenBrinstarMainShaft,
        SporeSpawnSuper,
        EarlySupers,
        BrinstarReserveTank,
        GreenBrinstarMissileRefill,
        Dachora,
        BigPink,
        PinkBrinstarPowerBombs,
        GreenHillZone,
        MorphBall,
        ConstructionZone,
        BlueBrinstarEnergyTank,
        GreenBrinstarBeetoms,
        EtecoonEnergyTank,
        EtecoonSuper,
        SporeSpawnFarming,
        WaterwayEnergyTank,
        RedTower,
        RedBrinstarFirefleas,
        Caterpillar,
        BetaPowerBomb,
        AlphaPowerBomb,
        BelowSpazer,
        Spazer,
        WarehouseZeela,
        WarehouseKihunter,
        KraidEyeDoor,
        Kraid,
        Statues,
        WarehouseEntrance,
        IceBeamGate,
        IceBeamSnake,
        CrocomireSpeedway,
        Crocomire,
        CrocomireEscape,
        HiJumpEnergyTank,
        PostCrocomireFarming,
        PostCrocomireShaft,
        PostCrocomireJump,
        GrappleTutorial2,
        GrappleBeam,
        GreenBubblesMissiles,
        BubbleMountain,
        SingleChamber,
        DoubleChamber,
        Volcano,
        KronicBoost,
        PurpleShaft,
        LowerNorfairElevator,
        UpperNorfairFarming,
        BatCave,
        FrogSpeedway,
        RedPirateShaft,
        LowerNorfairElevatorSave,
        AcidStatue,
        MainHall,
        GoldenTorizo,
        Ridley,
        FastPillarsSetup,
        MickeyMouse,
        WorstRoomInTheGame,
        LowerNorfairSpringBallMaze,
        RedKihunterShaft,
        Wasteland,
        ThreeMusketeers,
        LowerNorfairFireflea,
        BowlingAlley,
        Attic,
        WreckedShipMainShaft,
        ElectricDeath,
        Basement,
        Phantoon,
        SpongeBath,
        WreckedShipWestSuper,
        WreckedShipEastSuper,
        GlassTunnel,
        WestTunnel,
        EastTunnel,
        MainStreet,
        FishTank,
        MamaTurtle,
        CrabTunnel,
        MtEverest,
        RedFish,
        WateringHole,
        NorthwestMaridiaBug,
        CrabShaft,
        PseudoPlasmaSpark,
        CrabHole,
        WestSandHallTunnel,
        PlasmaTutorial,
        Plasma,
        ThreadTheNeedle,
        MaridiaElevator,
        PlasmaSpark,
        Kassiuz,
        BugSandHole,
        Oasis,
        WestSandHole,
        EastSandHole,
        WestAqueductQuicksand,
        EastAqueductQuicksand,
        Aqueduct,
        BotwoonHallway,
        Pants,
        EastPants,
        Springball,
        BelowBotwoonEnergyTank,
        Colosseum,
        AqueductSave,
        ThePrecious,
        BotwoonEnergyTank,
        PlasmaBeachQuicksand,
        BotwoonQuicksand,
        Shaktool,
        HalfieClimb,
        Botwoon,
        SpaceJump,
        MaridiaEnergyRefill,
        WestCactusAlley,
        EastCactusAlley,
        Draygon,
        TourianFirst,
        Metroids1,
        Metroids2,
        Metroids3,
        Metroids4,
        BlueHopper,
        DustTorizo,
        BigBoy,
        Seaweed,
        TourianRecharge,
        MotherBrain,
        TourianEyeDoor,
        RinkaShaft,
        MotherBrainSave,
        TourianEscape1,
        TourianEscape2,
        TourianEscape3,
        TourianEscape4,
        UpperTourianSave,
    ];
}
