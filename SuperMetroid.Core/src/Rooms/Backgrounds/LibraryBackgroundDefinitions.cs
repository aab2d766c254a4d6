/*
 * Builds a fixed catalog of named background layers, each created once as a static get-only
 * property from a name string, a view kind and a list of door definitions. The four sky entries
 * use the SkyRows view, and three of them carry doors taken from the Crateria, Wrecked Ship and
 * general door catalogs. Every other entry passes an empty door list and uses the Picture, Nothing
 * or BossBody view. The type has no methods. Its only shared state is these properties, which are
 * initialized in the order written during type initialization, and each read then returns that
 * same instance.
 */
using SuperMetroid.Core.Rooms.Doors;

#nullable enable

namespace SuperMetroid.Core.Rooms.Backgrounds;

/// <summary>Catalog of all Super Metroid background layer configurations.</summary>
public static partial class LibraryBackgroundDefinitions
{
    /// <summary>
    /// Each entry's name string matches its property name exactly, so a rename must change both.
    /// Six doors are listed here: four Crateria approaches, a cutscene entry and a demo entry from
    /// the general DoorDefinitions catalog. Because the door list is a collection expression, its
    /// concrete type comes from the constructor parameter it is passed to, not from this line.
    /// </summary>
    public static LibraryBackground ScrollingSkyLandingSite { get; } = new(
        "ScrollingSkyLandingSite",
        LibraryBackgroundView.SkyRows,
        [
            CrateriaDoorDefinitions.GauntletEntranceToLandingSite,
            CrateriaDoorDefinitions.ParlorToLandingSite,
            CrateriaDoorDefinitions.CrateriaPowerBombsToLandingSite,
            CrateriaDoorDefinitions.CrateriaTubeToLandingSite,
            CrateriaDoorDefinitions.LandingSiteLandingCutscene,
            DoorDefinitions.LandingSiteDemoEntry
        ]);

    /// <summary>
    /// Mixes doors from two catalogs, two from CrateriaDoorDefinitions and four from
    /// WreckedShipDoorDefinitions, so one background entry can span doors from more than one door
    /// catalog. Reading these door properties during this class's static initialization also runs
    /// the type initialization of those door classes if it has not happened yet.
    /// </summary>
    public static LibraryBackground ScrollingSkyWestOcean { get; } = new(
        "ScrollingSkyWestOcean",
        LibraryBackgroundView.SkyRows,
        [
            CrateriaDoorDefinitions.BowlingAlleyPathToWestOcean,
            CrateriaDoorDefinitions.MoatToWestOcean,
            WreckedShipDoorDefinitions.BowlingAlleyToWestOcean,
            WreckedShipDoorDefinitions.WreckedShipEntranceToWestOcean,
            WreckedShipDoorDefinitions.AtticToWestOcean,
            WreckedShipDoorDefinitions.GravitySuitToWestOcean
        ]);

    /// <summary>
    /// Holds the smallest non-empty door list in the file, two entries with one from each of the
    /// Crateria and Wrecked Ship catalogs.
    /// </summary>
    public static LibraryBackground ScrollingSkyEastOcean { get; } = new(
        "ScrollingSkyEastOcean",
        LibraryBackgroundView.SkyRows,
        [
            CrateriaDoorDefinitions.ForgottenHighwayKagosToEastOcean,
            WreckedShipDoorDefinitions.ElectricDeathToEastOcean
        ]);

    /// <summary>
    /// Uses the same SkyRows view as the three entries above but lists no doors, so whether an
    /// entry has the sky view cannot be inferred from whether its door list is empty.
    /// </summary>
    public static LibraryBackground ScrollingSkyPreBowling { get; } = new(
        "ScrollingSkyPreBowling",
        LibraryBackgroundView.SkyRows,
        []);

    /// <summary>
    /// Here the view switches from SkyRows to Picture, which is the view used by every remaining
    /// entry except Cleared and BossBody. Like all entries from here on, it passes an empty
    /// collection expression for its doors.
    /// </summary>
    public static LibraryBackground KraidAlive { get; } = new(
        "KraidAlive",
        LibraryBackgroundView.Picture,
        []);

    /// <summary>
    /// This is the only entry that uses the Nothing view.
    /// </summary>
    public static LibraryBackground Cleared { get; } = new(
        "Cleared",
        LibraryBackgroundView.Nothing,
        []);

    /// <summary>
    /// This is the only entry that uses the BossBody view, and its name string is identical to that
    /// enum member's name.
    /// </summary>
    public static LibraryBackground BossBody { get; } = new(
        "BossBody",
        LibraryBackgroundView.BossBody,
        []);

    /// <summary>
    /// Begins a run of Crateria-prefixed Picture entries. The Vertical and Horizontal pattern
    /// variants are separate objects with separate name strings, even though their constructor
    /// arguments differ only in that string.
    /// </summary>
    public static LibraryBackground CrateriaVerticalPatternRocks { get; } = new(
        "CrateriaVerticalPatternRocks",
        LibraryBackgroundView.Picture,
        []);

    public static LibraryBackground CrateriaHorizontalPatternRocks { get; } = new(
        "CrateriaHorizontalPatternRocks",
        LibraryBackgroundView.Picture,
        []);

    public static LibraryBackground CrateriaRocks { get; } = new(
        "CrateriaRocks",
        LibraryBackgroundView.Picture,
        []);

    public static LibraryBackground CrateriaPurpleRocks { get; } = new(
        "CrateriaPurpleRocks",
        LibraryBackgroundView.Picture,
        []);

    /// <summary>
    /// The Dark variant is declared two entries before the plain CrateriaBrickRoomWallArt.
    /// Declaration order only affects the order of static initialization, not which instance a
    /// property returns.
    /// </summary>
    public static LibraryBackground CrateriaBrickRoomWallArtDark { get; } = new(
        "CrateriaBrickRoomWallArtDark",
        LibraryBackgroundView.Picture,
        []);

    public static LibraryBackground CrateriaMechanical { get; } = new(
        "CrateriaMechanical",
        LibraryBackgroundView.Picture,
        []);

    public static LibraryBackground CrateriaBrickRoomWallArt { get; } = new(
        "CrateriaBrickRoomWallArt",
        LibraryBackgroundView.Picture,
        []);

    public static LibraryBackground CrateriaElevator { get; } = new(
        "CrateriaElevator",
        LibraryBackgroundView.Picture,
        []);

    public static LibraryBackground CrateriaBrickRoom { get; } = new(
        "CrateriaBrickRoom",
        LibraryBackgroundView.Picture,
        []);

    /// <summary>
    /// Begins the Brinstar-prefixed entries. All of them take the same Picture view and an empty
    /// door list, so each is told apart only by its name string.
    /// </summary>
    public static LibraryBackground BrinstarVerticalGlowPatches { get; } = new(
        "BrinstarVerticalGlowPatches",
        LibraryBackgroundView.Picture,
        []);

    public static LibraryBackground BrinstarHorizontalGlowPatches { get; } = new(
        "BrinstarHorizontalGlowPatches",
        LibraryBackgroundView.Picture,
        []);

    public static LibraryBackground BrinstarLargeHorizontalPattern { get; } = new(
        "BrinstarLargeHorizontalPattern",
        LibraryBackgroundView.Picture,
        []);

    public static LibraryBackground BrinstarMediumHorizontalPattern { get; } = new(
        "BrinstarMediumHorizontalPattern",
        LibraryBackgroundView.Picture,
        []);

    public static LibraryBackground BrinstarThinHorizontalPattern { get; } = new(
        "BrinstarThinHorizontalPattern",
        LibraryBackgroundView.Picture,
        []);

    public static LibraryBackground BrinstarSmallPattern { get; } = new(
        "BrinstarSmallPattern",
        LibraryBackgroundView.Picture,
        []);

    public static LibraryBackground BrinstarSpheresPattern { get; } = new(
        "BrinstarSpheresPattern",
        LibraryBackgroundView.Picture,
        []);

    public static LibraryBackground BrinstarVariedSmallPattern { get; } = new(
        "BrinstarVariedSmallPattern",
        LibraryBackgroundView.Picture,
        []);

    public static LibraryBackground BrinstarDarkPattern { get; } = new(
        "BrinstarDarkPattern",
        LibraryBackgroundView.Picture,
        []);

    /// <summary>
    /// This Tourian-prefixed entry sits among the Brinstar entries. Lookups go by property, so its
    /// position changes nothing except when it is initialized.
    /// </summary>
    public static LibraryBackground TourianStatues { get; } = new(
        "TourianStatues",
        LibraryBackgroundView.Picture,
        []);

    public static LibraryBackground BrinstarWideVerticalTowerBrick { get; } = new(
        "BrinstarWideVerticalTowerBrick",
        LibraryBackgroundView.Picture,
        []);

    public static LibraryBackground BrinstarVerticalTower { get; } = new(
        "BrinstarVerticalTower",
        LibraryBackgroundView.Picture,
        []);

    public static LibraryBackground BrinstarNarrowVerticalTowerBrick { get; } = new(
        "BrinstarNarrowVerticalTowerBrick",
        LibraryBackgroundView.Picture,
        []);

    public static LibraryBackground BrinstarVerticalBrick { get; } = new(
        "BrinstarVerticalBrick",
        LibraryBackgroundView.Picture,
        []);

    public static LibraryBackground BrinstarMechanicalRoomSpikeFloor { get; } = new(
        "BrinstarMechanicalRoomSpikeFloor",
        LibraryBackgroundView.Picture,
        []);

    public static LibraryBackground BrinstarMechanicalRoom { get; } = new(
        "BrinstarMechanicalRoom",
        LibraryBackgroundView.Picture,
        []);

    public static LibraryBackground BrinstarNarrowVerticalTowerBrickVines { get; } = new(
        "BrinstarNarrowVerticalTowerBrickVines",
        LibraryBackgroundView.Picture,
        []);

    /// <summary>
    /// Has no area prefix such as Crateria or Brinstar, unlike most of its neighbors, so code that
    /// groups entries by the leading word of their names would not place it with them.
    /// </summary>
    public static LibraryBackground StatuesHallwayGreyTowerBrick { get; } = new(
        "StatuesHallwayGreyTowerBrick",
        LibraryBackgroundView.Picture,
        []);

    public static LibraryBackground BrinstarBlueGridBlocks { get; } = new(
        "BrinstarBlueGridBlocks",
        LibraryBackgroundView.Picture,
        []);

    /// <summary>
    /// Begins the Norfair-prefixed entries. The Bright variant comes first, before the plain
    /// NorfairSmallPatternBrownPurple.
    /// </summary>
    public static LibraryBackground NorfairSmallPatternBrownPurpleBright { get; } = new(
        "NorfairSmallPatternBrownPurpleBright",
        LibraryBackgroundView.Picture,
        []);

    public static LibraryBackground NorfairSmallPatternBrownPurple { get; } = new(
        "NorfairSmallPatternBrownPurple",
        LibraryBackgroundView.Picture,
        []);

    public static LibraryBackground NorfairVerticalPatternBrick { get; } = new(
        "NorfairVerticalPatternBrick",
        LibraryBackgroundView.Picture,
        []);

    /// <summary>
    /// The NorfairCavern entries that follow share a name prefix. Each has its own suffix, such as
    /// Stalactites, Vertical, HorizontalRuins, VerticalRuins or RoomPillars, which is the only
    /// thing that tells them apart in their constructor arguments.
    /// </summary>
    public static LibraryBackground NorfairCavernStalactites { get; } = new(
        "NorfairCavernStalactites",
        LibraryBackgroundView.Picture,
        []);

    public static LibraryBackground NorfairCavernVertical { get; } = new(
        "NorfairCavernVertical",
        LibraryBackgroundView.Picture,
        []);

    public static LibraryBackground NorfairCavernHorizontalRuins { get; } = new(
        "NorfairCavernHorizontalRuins",
        LibraryBackgroundView.Picture,
        []);

    public static LibraryBackground NorfairCavernVerticalRuins { get; } = new(
        "NorfairCavernVerticalRuins",
        LibraryBackgroundView.Picture,
        []);

    public static LibraryBackground NorfairCavernRoomPillars { get; } = new(
        "NorfairCavernRoomPillars",
        LibraryBackgroundView.Picture,
        []);

    public static LibraryBackground NorfairRoomStatues { get; } = new(
        "NorfairRoomStatues",
        LibraryBackgroundView.Picture,
        []);

    public static LibraryBackground NorfairPurplePatches { get; } = new(
        "NorfairPurplePatches",
        LibraryBackgroundView.Picture,
        []);

    public static LibraryBackground NorfairBubbles { get; } = new(
        "NorfairBubbles",
        LibraryBackgroundView.Picture,
        []);

    /// <summary>
    /// Begins the WreckedShip-prefixed background entries. No door list is attached here, although
    /// the sky entries above reference WreckedShipDoorDefinitions doors.
    /// </summary>
    public static LibraryBackground WreckedShipEntranceHall { get; } = new(
        "WreckedShipEntranceHall",
        LibraryBackgroundView.Picture,
        []);

    public static LibraryBackground WreckedShipColumnsTubes { get; } = new(
        "WreckedShipColumnsTubes",
        LibraryBackgroundView.Picture,
        []);

    public static LibraryBackground WreckedShipExperimentRoom { get; } = new(
        "WreckedShipExperimentRoom",
        LibraryBackgroundView.Picture,
        []);

    /// <summary>
    /// The PanelsVents entry and its Horizontal and Vertical variants are three separate entries
    /// whose constructor arguments differ only in the name string.
    /// </summary>
    public static LibraryBackground WreckedShipPanelsVents { get; } = new(
        "WreckedShipPanelsVents",
        LibraryBackgroundView.Picture,
        []);

    public static LibraryBackground WreckedShipPanelsVentsHorizontal { get; } = new(
        "WreckedShipPanelsVentsHorizontal",
        LibraryBackgroundView.Picture,
        []);

    public static LibraryBackground WreckedShipPanelsVentsVertical { get; } = new(
        "WreckedShipPanelsVentsVertical",
        LibraryBackgroundView.Picture,
        []);

    /// <summary>
    /// Begins the two Maridia entries, which differ only in the color word in their names.
    /// </summary>
    public static LibraryBackground MaridiaBrownWall { get; } = new(
        "MaridiaBrownWall",
        LibraryBackgroundView.Picture,
        []);

    public static LibraryBackground MaridiaGreenWall { get; } = new(
        "MaridiaGreenWall",
        LibraryBackgroundView.Picture,
        []);

    /// <summary>
    /// Begins the remaining Tourian-prefixed entries. Several of them carry a Letterbox, Dark or
    /// VerticalSeparation suffix as separate name strings.
    /// </summary>
    public static LibraryBackground TourianMechanicalRoom { get; } = new(
        "TourianMechanicalRoom",
        LibraryBackgroundView.Picture,
        []);

    public static LibraryBackground TourianMechanicalRoomLetterbox { get; } = new(
        "TourianMechanicalRoomLetterbox",
        LibraryBackgroundView.Picture,
        []);

    public static LibraryBackground TourianVerticalStructures { get; } = new(
        "TourianVerticalStructures",
        LibraryBackgroundView.Picture,
        []);

    public static LibraryBackground TourianPipeRoomLetterbox { get; } = new(
        "TourianPipeRoomLetterbox",
        LibraryBackgroundView.Picture,
        []);

    public static LibraryBackground TourianPipeRoomVerticalSeparation { get; } = new(
        "TourianPipeRoomVerticalSeparation",
        LibraryBackgroundView.Picture,
        []);

    public static LibraryBackground TourianPipeRoom { get; } = new(
        "TourianPipeRoom",
        LibraryBackgroundView.Picture,
        []);

    public static LibraryBackground TourianPipeRoomDark { get; } = new(
        "TourianPipeRoomDark",
        LibraryBackgroundView.Picture,
        []);

    /// <summary>
    /// Closes the catalog as the only Ceres-prefixed entry. Like every entry after the four sky
    /// entries, it is built with the Picture view and an empty door list.
    /// </summary>
    public static LibraryBackground CeresCapsuleHall { get; } = new(
        "CeresCapsuleHall",
        LibraryBackgroundView.Picture,
        []);
}
