/*
 * Exposes a fixed set of Norfair room enemy populations as static read-only properties and
 * registers them by name with a state-graph registry. Each property holds either a placed
 * population or an empty one, and Lists holds them together under the common base type.
 * __StateRegister does the registry work in a set order: it calls Begin first and stops if Begin
 * returns false. Otherwise it names the class, declares the array type and passes one catalog
 * entry per property. Each entry reads its property through a delegate, so the registry sees the
 * property's current value whenever it calls that delegate.
 */
namespace SuperMetroid.Core.World.RoomStates;

using SuperMetroid.Core.Enemies;
using static NorfairRoomEnemyPopulationDefinitions;

internal static partial class NorfairRoomEnemyPopulationDefinitions
{
    private static readonly bool __StateCatalogInitialized;
    /// <summary>
    /// These static properties are get-only, so only an initializer or the type's static
    /// constructor can assign them, and their values cannot change once the type is initialized.
    /// Their declared type splits the rooms into placed populations and empty ones, such as
    /// WaveBeam, and catalog code can rely on that concrete type.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition GrappleTutorial3 { get; }
    internal static PlacedRoomEnemyPopulationDefinition PostCrocomireShaft { get; }
    internal static PlacedRoomEnemyPopulationDefinition MetalPirates { get; }
    internal static PlacedRoomEnemyPopulationDefinition AcidStatue { get; }
    internal static PlacedRoomEnemyPopulationDefinition PurpleFarming { get; }
    internal static PlacedRoomEnemyPopulationDefinition IceBeamGate { get; }
    internal static PlacedRoomEnemyPopulationDefinition SpikyAcidSnakesTunnel { get; }
    internal static PlacedRoomEnemyPopulationDefinition RedKihunterShaft { get; }
    internal static PlacedRoomEnemyPopulationDefinition FastRipper { get; }
    /// <summary>
    /// Empty populations keep their own declared type rather than the base type, so callers can
    /// tell from the property type alone that such a room has no placed enemies to load.
    /// </summary>
    internal static EmptyRoomEnemyPopulationDefinition WaveBeam { get; }
    internal static PlacedRoomEnemyPopulationDefinition FastPillarsSetup { get; }
    internal static PlacedRoomEnemyPopulationDefinition LowerNorfairElevator { get; }
    internal static EmptyRoomEnemyPopulationDefinition LowerNorfairSave { get; }
    internal static EmptyRoomEnemyPopulationDefinition UpperNorfairRefill { get; }
    internal static EmptyRoomEnemyPopulationDefinition NorfairMap { get; }
    internal static PlacedRoomEnemyPopulationDefinition MickeyMouse { get; }
    internal static EmptyRoomEnemyPopulationDefinition GoldenTorizoEnergyRefill { get; }
    internal static PlacedRoomEnemyPopulationDefinition Ridley { get; }
    internal static EmptyRoomEnemyPopulationDefinition PostCrocomirePowerBombs { get; }
    internal static EmptyRoomEnemyPopulationDefinition IceBeam { get; }
    internal static EmptyRoomEnemyPopulationDefinition HiJumpBoots { get; }
    internal static EmptyRoomEnemyPopulationDefinition PostCrocomireSave { get; }
    internal static PlacedRoomEnemyPopulationDefinition FrogSpeedway { get; }
    internal static PlacedRoomEnemyPopulationDefinition RisingTide { get; }
    internal static PlacedRoomEnemyPopulationDefinition PostCrocomireFarming { get; }
    internal static PlacedRoomEnemyPopulationDefinition WorstRoomInTheGame { get; }
    internal static PlacedRoomEnemyPopulationDefinition DoubleChamber { get; }
    internal static EmptyRoomEnemyPopulationDefinition GrappleBeam { get; }
    internal static PlacedRoomEnemyPopulationDefinition RedPirateShaft { get; }
    internal static PlacedRoomEnemyPopulationDefinition CrocomireSpeedway { get; }
    internal static PlacedRoomEnemyPopulationDefinition Plowerhouse { get; }
    internal static PlacedRoomEnemyPopulationDefinition LowerNorfairFireflea { get; }
    internal static PlacedRoomEnemyPopulationDefinition MagdolliteTunnel { get; }
    internal static PlacedRoomEnemyPopulationDefinition LavaDive { get; }
    internal static PlacedRoomEnemyPopulationDefinition Pillar { get; }
    internal static PlacedRoomEnemyPopulationDefinition CrocomireEscape { get; }
    internal static PlacedRoomEnemyPopulationDefinition LowerNorfairSpringBallMaze { get; }
    internal static EmptyRoomEnemyPopulationDefinition LowerNorfairEscapePowerBombs { get; }
    internal static EmptyRoomEnemyPopulationDefinition PurpleShaft { get; }
    internal static EmptyRoomEnemyPopulationDefinition RidleyEnergyTank { get; }
    internal static EmptyRoomEnemyPopulationDefinition ScrewAttack { get; }
    internal static PlacedRoomEnemyPopulationDefinition GreenBubblesMissiles { get; }
    internal static PlacedRoomEnemyPopulationDefinition Amphitheatre { get; }
    internal static PlacedRoomEnemyPopulationDefinition CathedralEntrance { get; }
    internal static PlacedRoomEnemyPopulationDefinition MainHall { get; }
    internal static PlacedRoomEnemyPopulationDefinition PostCrocomireJump { get; }
    internal static EmptyRoomEnemyPopulationDefinition FrogSave { get; }
    internal static EmptyRoomEnemyPopulationDefinition CrocomireSave { get; }
    internal static PlacedRoomEnemyPopulationDefinition CrumbleShaft { get; }
    internal static PlacedRoomEnemyPopulationDefinition Wasteland { get; }
    internal static PlacedRoomEnemyPopulationDefinition AcidSnakesTunnel { get; }
    internal static EmptyRoomEnemyPopulationDefinition GrappleTutorial1 { get; }
    internal static EmptyRoomEnemyPopulationDefinition BubbleMountainSave { get; }
    internal static PlacedRoomEnemyPopulationDefinition HiJumpEnergyTank { get; }
    internal static PlacedRoomEnemyPopulationDefinition BubbleMountain { get; }
    internal static PlacedRoomEnemyPopulationDefinition IceBeamAcid { get; }
    internal static PlacedRoomEnemyPopulationDefinition IceBeamTutorial { get; }
    internal static PlacedRoomEnemyPopulationDefinition PostCrocomireMissile { get; }
    internal static PlacedRoomEnemyPopulationDefinition Cathedral { get; }
    internal static PlacedRoomEnemyPopulationDefinition NorfairReserveTank { get; }
    internal static PlacedRoomEnemyPopulationDefinition GrappleTutorial2 { get; }
    internal static PlacedRoomEnemyPopulationDefinition IceBeamSnake { get; }
    internal static PlacedRoomEnemyPopulationDefinition GoldenTorizo { get; }
    internal static PlacedRoomEnemyPopulationDefinition SpikyPlatformsTunnel { get; }
    internal static EmptyRoomEnemyPopulationDefinition SpeedBooster { get; }
    internal static PlacedRoomEnemyPopulationDefinition LowerNorfairFarming { get; }
    internal static PlacedRoomEnemyPopulationDefinition SingleChamber { get; }
    internal static PlacedRoomEnemyPopulationDefinition SpeedBoosterHall { get; }
    internal static PlacedRoomEnemyPopulationDefinition BatCave { get; }
    internal static PlacedRoomEnemyPopulationDefinition KronicBoost { get; }
    internal static PlacedRoomEnemyPopulationDefinition BusinessCenter { get; }
    internal static PlacedRoomEnemyPopulationDefinition ThreeMusketeers { get; }
    internal static PlacedRoomEnemyPopulationDefinition Crocomire { get; }
    internal static EmptyRoomEnemyPopulationDefinition LowerNorfairElevatorSave { get; }
    internal static PlacedRoomEnemyPopulationDefinition Volcano { get; }
    internal static PlacedRoomEnemyPopulationDefinition UpperNorfairFarming { get; }
    /// <summary>
    /// Typed as an array of the common base class, so it can hold placed and empty populations side
    /// by side. It has a catalog entry like the single rooms, and because arrays are mutable the
    /// registry reads whatever elements the array holds when the delegate runs.
    /// </summary>
    internal static RoomEnemyPopulationDefinition[] Lists { get; }

    /// <summary>
    /// Drives all registration for this class through the given registry. Begin is the gate: no
    /// naming, array or catalog call happens unless it returns true, so the order of the calls
    /// below matters.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // A false result from Begin ends the method before anything is written. The registry then
        // holds nothing from this call, and calling again with the same registry does no further
        // work for as long as Begin keeps returning false.
        if (!__registry.Begin(typeof(NorfairRoomEnemyPopulationDefinitions))) return;
        // The name is a string literal that equals the namespace and class name. Unlike the typeof
        // argument, it will not follow a rename or a move to another namespace. The same literal
        // is passed to Catalog below, so changing only one of them would register the type and its
        // catalog under different names.
        __registry.Name(typeof(NorfairRoomEnemyPopulationDefinitions), new StateGraphName("SuperMetroid.Core.World.RoomStates.NorfairRoomEnemyPopulationDefinitions"));
        // Declares the array shape RoomEnemyPopulationDefinition[], which is the declared type of
        // Lists, so the registry can handle the value that the Lists entry returns.
        __registry.Array<RoomEnemyPopulationDefinition>();
        __registry.Array<RoomEnemyPopulationDefinition>();
        // The catalog pairs each name string with a delegate that reads the property of the same
        // name. Entries appear in alphabetical order of name, with Lists placed between LavaDive
        // and LowerNorfairElevator. Because the delegates defer the read, a property is evaluated
        // only when the registry calls its delegate. A new room property needs its own entry here,
        // or the registry will not see it. The name strings are literals, so renaming a property
        // does not rename its entry.
        __registry.Catalog(typeof(NorfairRoomEnemyPopulationDefinitions), new StateGraphName("SuperMetroid.Core.World.RoomStates.NorfairRoomEnemyPopulationDefinitions"), new StateGraphCatalogMember("AcidSnakesTunnel", () => AcidSnakesTunnel), new StateGraphCatalogMember("AcidStatue", () => AcidStatue), new StateGraphCatalogMember("Amphitheatre", () => Amphitheatre), new StateGraphCatalogMember("BatCave", () => BatCave), new StateGraphCatalogMember("BubbleMountain", () => BubbleMountain), new StateGraphCatalogMember("BubbleMountainSave", () => BubbleMountainSave), new StateGraphCatalogMember("BusinessCenter", () => BusinessCenter), new StateGraphCatalogMember("Cathedral", () => Cathedral), new StateGraphCatalogMember("CathedralEntrance", () => CathedralEntrance), new StateGraphCatalogMember("Crocomire", () => Crocomire), new StateGraphCatalogMember("CrocomireEscape", () => CrocomireEscape), new StateGraphCatalogMember("CrocomireSave", () => CrocomireSave), new StateGraphCatalogMember("CrocomireSpeedway", () => CrocomireSpeedway), new StateGraphCatalogMember("CrumbleShaft", () => CrumbleShaft), new StateGraphCatalogMember("DoubleChamber", () => DoubleChamber), new StateGraphCatalogMember("FastPillarsSetup", () => FastPillarsSetup), new StateGraphCatalogMember("FastRipper", () => FastRipper), new StateGraphCatalogMember("FrogSave", () => FrogSave), new StateGraphCatalogMember("FrogSpeedway", () => FrogSpeedway), new StateGraphCatalogMember("GoldenTorizo", () => GoldenTorizo), new StateGraphCatalogMember("GoldenTorizoEnergyRefill", () => GoldenTorizoEnergyRefill), new StateGraphCatalogMember("GrappleBeam", () => GrappleBeam), new StateGraphCatalogMember("GrappleTutorial1", () => GrappleTutorial1), new StateGraphCatalogMember("GrappleTutorial2", () => GrappleTutorial2), new StateGraphCatalogMember("GrappleTutorial3", () => GrappleTutorial3), new StateGraphCatalogMember("GreenBubblesMissiles", () => GreenBubblesMissiles), new StateGraphCatalogMember("HiJumpBoots", () => HiJumpBoots), new StateGraphCatalogMember("HiJumpEnergyTank", () => HiJumpEnergyTank), new StateGraphCatalogMember("IceBeam", () => IceBeam), new StateGraphCatalogMember("IceBeamAcid", () => IceBeamAcid), new StateGraphCatalogMember("IceBeamGate", () => IceBeamGate), new StateGraphCatalogMember("IceBeamSnake", () => IceBeamSnake), new StateGraphCatalogMember("IceBeamTutorial", () => IceBeamTutorial), new StateGraphCatalogMember("KronicBoost", () => KronicBoost), new StateGraphCatalogMember("LavaDive", () => LavaDive), new StateGraphCatalogMember("Lists", () => Lists), new StateGraphCatalogMember("LowerNorfairElevator", () => LowerNorfairElevator), new StateGraphCatalogMember("LowerNorfairElevatorSave", () => LowerNorfairElevatorSave), new StateGraphCatalogMember("LowerNorfairEscapePowerBombs", () => LowerNorfairEscapePowerBombs), new StateGraphCatalogMember("LowerNorfairFarming", () => LowerNorfairFarming), new StateGraphCatalogMember("LowerNorfairFireflea", () => LowerNorfairFireflea), new StateGraphCatalogMember("LowerNorfairSave", () => LowerNorfairSave), new StateGraphCatalogMember("LowerNorfairSpringBallMaze", () => LowerNorfairSpringBallMaze), new StateGraphCatalogMember("MagdolliteTunnel", () => MagdolliteTunnel), new StateGraphCatalogMember("MainHall", () => MainHall), new StateGraphCatalogMember("MetalPirates", () => MetalPirates), new StateGraphCatalogMember("MickeyMouse", () => MickeyMouse), new StateGraphCatalogMember("NorfairMap", () => NorfairMap), new StateGraphCatalogMember("NorfairReserveTank", () => NorfairReserveTank), new StateGraphCatalogMember("Pillar", () => Pillar), new StateGraphCatalogMember("Plowerhouse", () => Plowerhouse), new StateGraphCatalogMember("PostCrocomireFarming", () => PostCrocomireFarming), new StateGraphCatalogMember("PostCrocomireJump", () => PostCrocomireJump), new StateGraphCatalogMember("PostCrocomireMissile", () => PostCrocomireMissile), new StateGraphCatalogMember("PostCrocomirePowerBombs", () => PostCrocomirePowerBombs), new StateGraphCatalogMember("PostCrocomireSave", () => PostCrocomireSave), new StateGraphCatalogMember("PostCrocomireShaft", () => PostCrocomireShaft), new StateGraphCatalogMember("PurpleFarming", () => PurpleFarming), new StateGraphCatalogMember("PurpleShaft", () => PurpleShaft), new StateGraphCatalogMember("RedKihunterShaft", () => RedKihunterShaft), new StateGraphCatalogMember("RedPirateShaft", () => RedPirateShaft), new StateGraphCatalogMember("Ridley", () => Ridley), new StateGraphCatalogMember("RidleyEnergyTank", () => RidleyEnergyTank), new StateGraphCatalogMember("RisingTide", () => RisingTide), new StateGraphCatalogMember("ScrewAttack", () => ScrewAttack), new StateGraphCatalogMember("SingleChamber", () => SingleChamber), new StateGraphCatalogMember("SpeedBooster", () => SpeedBooster), new StateGraphCatalogMember("SpeedBoosterHall", () => SpeedBoosterHall), new StateGraphCatalogMember("SpikyAcidSnakesTunnel", () => SpikyAcidSnakesTunnel), new StateGraphCatalogMember("SpikyPlatformsTunnel", () => SpikyPlatformsTunnel), new StateGraphCatalogMember("ThreeMusketeers", () => ThreeMusketeers), new StateGraphCatalogMember("UpperNorfairFarming", () => UpperNorfairFarming), new StateGraphCatalogMember("UpperNorfairRefill", () => UpperNorfairRefill), new StateGraphCatalogMember("Volcano", () => Volcano), new StateGraphCatalogMember("Wasteland", () => Wasteland), new StateGraphCatalogMember("WaveBeam", () => WaveBeam), new StateGraphCatalogMember("WorstRoomInTheGame", () => WorstRoomInTheGame));
    }
}
