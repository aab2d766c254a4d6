/*
 * Fills the Norfair room population catalog inside one static constructor rather than through
 * property initialisers, so the order of work is explicit: every room's definition first, then
 * Lists, then the call that marks the type initialised. The runtime runs that constructor once,
 * before the first use of any static member, so any reader of Lists or of a room sees every
 * assignment already done. Rooms are built in one of two forms: the name with an empty collection
 * expression, or the name alone.
 */
namespace SuperMetroid.Core.World.RoomStates;

using SuperMetroid.Core.Enemies;

// The enemy placements of these rooms are data the repository lacks: every room below starts
// with no enemies until they are supplied.
internal static partial class NorfairRoomEnemyPopulationDefinitions
{
    /// <summary>
    /// Assigns every room's definition, then Lists in the order the rooms are declared, then marks
    /// the catalog initialised once all of them hold their value.
    /// </summary>
    static NorfairRoomEnemyPopulationDefinitions()
    {
        // The two-argument form passes the room name from nameof and an empty collection
        // expression [] as its second argument.
        GrappleTutorial3 = new(nameof(GrappleTutorial3), []);
        PostCrocomireShaft = new(nameof(PostCrocomireShaft), []);
        MetalPirates = new(nameof(MetalPirates), []);
        AcidStatue = new(nameof(AcidStatue), []);
        PurpleFarming = new(nameof(PurpleFarming), []);
        IceBeamGate = new(nameof(IceBeamGate), []);
        SpikyAcidSnakesTunnel = new(nameof(SpikyAcidSnakesTunnel), []);
        RedKihunterShaft = new(nameof(RedKihunterShaft), []);
        FastRipper = new(nameof(FastRipper), []);
        // The one-argument form passes only the name; WaveBeam is the first room built this way.
        WaveBeam = new(nameof(WaveBeam));
        FastPillarsSetup = new(nameof(FastPillarsSetup), []);
        LowerNorfairElevator = new(nameof(LowerNorfairElevator), []);
        LowerNorfairSave = new(nameof(LowerNorfairSave));
        UpperNorfairRefill = new(nameof(UpperNorfairRefill));
        NorfairMap = new(nameof(NorfairMap));
        MickeyMouse = new(nameof(MickeyMouse), []);
        GoldenTorizoEnergyRefill = new(nameof(GoldenTorizoEnergyRefill));
        // The order here is not alphabetical: Ridley comes between GoldenTorizoEnergyRefill and
        // PostCrocomirePowerBombs. Lists repeats this order exactly, so moving an assignment also
        // moves the room's position in Lists.
        Ridley = new(nameof(Ridley), []);
        PostCrocomirePowerBombs = new(nameof(PostCrocomirePowerBombs));
        IceBeam = new(nameof(IceBeam));
        HiJumpBoots = new(nameof(HiJumpBoots));
        PostCrocomireSave = new(nameof(PostCrocomireSave));
        FrogSpeedway = new(nameof(FrogSpeedway), []);
        RisingTide = new(nameof(RisingTide), []);
        PostCrocomireFarming = new(nameof(PostCrocomireFarming), []);
        WorstRoomInTheGame = new(nameof(WorstRoomInTheGame), []);
        DoubleChamber = new(nameof(DoubleChamber), []);
        GrappleBeam = new(nameof(GrappleBeam));
        RedPirateShaft = new(nameof(RedPirateShaft), []);
        CrocomireSpeedway = new(nameof(CrocomireSpeedway), []);
        Plowerhouse = new(nameof(Plowerhouse), []);
        LowerNorfairFireflea = new(nameof(LowerNorfairFireflea), []);
        MagdolliteTunnel = new(nameof(MagdolliteTunnel), []);
        LavaDive = new(nameof(LavaDive), []);
        Pillar = new(nameof(Pillar), []);
        CrocomireEscape = new(nameof(CrocomireEscape), []);
        LowerNorfairSpringBallMaze = new(nameof(LowerNorfairSpringBallMaze), []);
        LowerNorfairEscapePowerBombs = new(nameof(LowerNorfairEscapePowerBombs));
        PurpleShaft = new(nameof(PurpleShaft));
        RidleyEnergyTank = new(nameof(RidleyEnergyTank));
        ScrewAttack = new(nameof(ScrewAttack));
        GreenBubblesMissiles = new(nameof(GreenBubblesMissiles), []);
        Amphitheatre = new(nameof(Amphitheatre), []);
        CathedralEntrance = new(nameof(CathedralEntrance), []);
        MainHall = new(nameof(MainHall), []);
        PostCrocomireJump = new(nameof(PostCrocomireJump), []);
        FrogSave = new(nameof(FrogSave));
        CrocomireSave = new(nameof(CrocomireSave));
        CrumbleShaft = new(nameof(CrumbleShaft), []);
        Wasteland = new(nameof(Wasteland), []);
        AcidSnakesTunnel = new(nameof(AcidSnakesTunnel), []);
        // GrappleTutorial1 is assigned well after GrappleTutorial3 and before GrappleTutorial2,
        // and Lists keeps that order rather than the numbers in the names.
        GrappleTutorial1 = new(nameof(GrappleTutorial1));
        BubbleMountainSave = new(nameof(BubbleMountainSave));
        HiJumpEnergyTank = new(nameof(HiJumpEnergyTank), []);
        BubbleMountain = new(nameof(BubbleMountain), []);
        IceBeamAcid = new(nameof(IceBeamAcid), []);
        IceBeamTutorial = new(nameof(IceBeamTutorial), []);
        PostCrocomireMissile = new(nameof(PostCrocomireMissile), []);
        Cathedral = new(nameof(Cathedral), []);
        NorfairReserveTank = new(nameof(NorfairReserveTank), []);
        GrappleTutorial2 = new(nameof(GrappleTutorial2), []);
        IceBeamSnake = new(nameof(IceBeamSnake), []);
        GoldenTorizo = new(nameof(GoldenTorizo), []);
        SpikyPlatformsTunnel = new(nameof(SpikyPlatformsTunnel), []);
        SpeedBooster = new(nameof(SpeedBooster));
        LowerNorfairFarming = new(nameof(LowerNorfairFarming), []);
        SingleChamber = new(nameof(SingleChamber), []);
        SpeedBoosterHall = new(nameof(SpeedBoosterHall), []);
        BatCave = new(nameof(BatCave), []);
        KronicBoost = new(nameof(KronicBoost), []);
        BusinessCenter = new(nameof(BusinessCenter), []);
        ThreeMusketeers = new(nameof(ThreeMusketeers), []);
        Crocomire = new(nameof(Crocomire), []);
        LowerNorfairElevatorSave = new(nameof(LowerNorfairElevatorSave));
        Volcano = new(nameof(Volcano), []);
        UpperNorfairFarming = new(nameof(UpperNorfairFarming), []);
        // Built only after all 76 assignments above. An assignment moved below this line would
        // leave its slot holding that property's value at the time, not the room's definition, and
        // a room assigned above but not named here is left out of Lists.
        Lists = [GrappleTutorial3, PostCrocomireShaft, MetalPirates, AcidStatue, PurpleFarming, IceBeamGate, SpikyAcidSnakesTunnel, RedKihunterShaft, FastRipper, WaveBeam, FastPillarsSetup, LowerNorfairElevator, LowerNorfairSave, UpperNorfairRefill, NorfairMap, MickeyMouse, GoldenTorizoEnergyRefill, Ridley, PostCrocomirePowerBombs, IceBeam, HiJumpBoots, PostCrocomireSave, FrogSpeedway, RisingTide, PostCrocomireFarming, WorstRoomInTheGame, DoubleChamber, GrappleBeam, RedPirateShaft, CrocomireSpeedway, Plowerhouse, LowerNorfairFireflea, MagdolliteTunnel, LavaDive, Pillar, CrocomireEscape, LowerNorfairSpringBallMaze, LowerNorfairEscapePowerBombs, PurpleShaft, RidleyEnergyTank, ScrewAttack, GreenBubblesMissiles, Amphitheatre, CathedralEntrance, MainHall, PostCrocomireJump, FrogSave, CrocomireSave, CrumbleShaft, Wasteland, AcidSnakesTunnel, GrappleTutorial1, BubbleMountainSave, HiJumpEnergyTank, BubbleMountain, IceBeamAcid, IceBeamTutorial, PostCrocomireMissile, Cathedral, NorfairReserveTank, GrappleTutorial2, IceBeamSnake, GoldenTorizo, SpikyPlatformsTunnel, SpeedBooster, LowerNorfairFarming, SingleChamber, SpeedBoosterHall, BatCave, KronicBoost, BusinessCenter, ThreeMusketeers, Crocomire, LowerNorfairElevatorSave, Volcano, UpperNorfairFarming];
        // Runs last, so Mark is reached only once every room and Lists are set; its return value
        // is kept in __StateCatalogInitialized. An exception earlier in the constructor stops it
        // before this line, and the runtime then fails every later use of the type with a
        // TypeInitializationException.
        __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(NorfairRoomEnemyPopulationDefinitions));
    }
}
