/*
 * Maps each listed RoomBackgroundTilemap member to a fixed string key, wraps that map in an
 * InstalledKeys instance exposed as Installed, and registers the class with a state graph.
 * Registration runs in a set order: Begin guards against repeats, Name records the class under a
 * literal name, Enum records the tilemap enum under the name RoomBackgroundTilemaps also uses, and
 * then the InstalledKeys registration for this enum runs. The class has no instance state, so
 * registration records only type information and never reads or changes the key strings in
 * Installed.
 */
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Provenance authority for the installed room background tilemaps. Distinct tiles, arrangements, and sets remain distinct; this type
/// deliberately does not imply color or adjacency semantics.
/// </summary>
internal static partial class RoomBackgroundTilemapKeys
{
    /// <summary>
    /// Adds this static class and the types it depends on to the registry. The class is recorded
    /// with Name rather than Node because it is never written or read as an instance: there is no
    /// writer, reader or visitor delegate, and no Describe forwarding like the record and class
    /// types in this folder have. Callers reach it directly through its internal static access. The
    /// Enum call passes false, the same flag the other registration of this enum passes. Keeping
    /// that flag and the name string equal in both places keeps the two registrations consistent
    /// for one enum.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Begin returning false stops registration here, so a repeated call adds nothing a second
        // time.
        if (!__registry.Begin(typeof(RoomBackgroundTilemapKeys))) return;
        // This literal, not the type's current name, is what the state graph records, so changing
        // it changes the recorded name.
        __registry.Name(typeof(RoomBackgroundTilemapKeys), new StateGraphName("SuperMetroid.AssetExtraction.Rooms.RoomBackgroundTilemapKeys"));
        // The same enum name is registered by RoomBackgroundTilemaps; both strings have to stay
        // identical.
        __registry.Enum<RoomBackgroundTilemap>(new StateGraphName("SuperMetroid.AssetExtraction.Rooms.RoomBackgroundTilemap"), false);
        // Hands the registry to the closed generic InstalledKeys<RoomBackgroundTilemap>, so the
        // graph learns the type behind Installed as well as the enum. Because this call comes
        // after the Begin check, a repeated registration of this class skips it along with the
        // other calls. Any repeat handling inside InstalledKeys is up to its own registration. The
        // call passes the registry only and not Installed, so the dictionary contents play no part
        // in registration. The keys would need to travel through some other path if they are to
        // appear in written state.
        InstalledKeys<RoomBackgroundTilemap>.__StateRegister(__registry);
    }

    /// <summary>
    /// Each key is a hand-written string rather than the enum member's ToString, so renaming a
    /// member leaves its provenance key unchanged.
    /// </summary>
    internal static InstalledKeys<RoomBackgroundTilemap> Installed { get; } = new(new Dictionary<RoomBackgroundTilemap, string>
    {
        // Indexer initializers overwrite instead of throwing, so a member listed twice keeps only
        // its last string without any error.
        [RoomBackgroundTilemap.NorfairSmallPatternBrownPurpleBright] = "NorfairSmallPatternBrownPurpleBright",
        [RoomBackgroundTilemap.NorfairSmallPatternBrownPurple] = "NorfairSmallPatternBrownPurple",
        [RoomBackgroundTilemap.NorfairVerticalPatternBrick] = "NorfairVerticalPatternBrick",
        [RoomBackgroundTilemap.NorfairCavernStalactites] = "NorfairCavernStalactites",
        [RoomBackgroundTilemap.NorfairCavernVertical] = "NorfairCavernVertical",
        [RoomBackgroundTilemap.NorfairCavernHorizontalRuins] = "NorfairCavernHorizontalRuins",
        [RoomBackgroundTilemap.NorfairCavernVerticalRuins] = "NorfairCavernVerticalRuins",
        [RoomBackgroundTilemap.NorfairCavernRoomPillars] = "NorfairCavernRoomPillars",
        [RoomBackgroundTilemap.NorfairRoomStatues] = "NorfairRoomStatues",
        [RoomBackgroundTilemap.NorfairPurplePatches] = "NorfairPurplePatches",
        [RoomBackgroundTilemap.NorfairBubbles] = "NorfairBubbles",

        [RoomBackgroundTilemap.BrinstarVerticalGlowPatches] = "BrinstarVerticalGlowPatches",
        [RoomBackgroundTilemap.BrinstarHorizontalGlowPatches] = "BrinstarHorizontalGlowPatches",
        [RoomBackgroundTilemap.BrinstarLargeHorizontalPattern] = "BrinstarLargeHorizontalPattern",
        [RoomBackgroundTilemap.BrinstarMediumHorizontalPattern] = "BrinstarMediumHorizontalPattern",
        [RoomBackgroundTilemap.BrinstarThinHorizontalPattern] = "BrinstarThinHorizontalPattern",
        [RoomBackgroundTilemap.BrinstarSmallPattern] = "BrinstarSmallPattern",
        [RoomBackgroundTilemap.BrinstarSpheresPattern] = "BrinstarSpheresPattern",
        [RoomBackgroundTilemap.BrinstarSmallPatternVariety] = "BrinstarSmallPatternVariety",
        [RoomBackgroundTilemap.BrinstarDarkPattern] = "BrinstarDarkPattern",
        [RoomBackgroundTilemap.BrinstarWideVerticalTowerBrick] = "BrinstarWideVerticalTowerBrick",
        [RoomBackgroundTilemap.BrinstarVerticalTower] = "BrinstarVerticalTower",
        [RoomBackgroundTilemap.BrinstarNarrowVerticalTowerBrick] = "BrinstarNarrowVerticalTowerBrick",
        [RoomBackgroundTilemap.BrinstarVerticalBrick] = "BrinstarVerticalBrick",
        [RoomBackgroundTilemap.BrinstarMechanicalRoomSpikeFloor] = "BrinstarMechanicalRoomSpikeFloor",
        [RoomBackgroundTilemap.BrinstarMechanicalRoom] = "BrinstarMechanicalRoom",
        [RoomBackgroundTilemap.BrinstarNarrowVerticalTowerBrickVines] = "BrinstarNarrowVerticalTowerBrickVines",
        [RoomBackgroundTilemap.BrinstarNarrowVerticalTowerBrickGrey] = "BrinstarNarrowVerticalTowerBrickGrey",
        [RoomBackgroundTilemap.BrinstarBlueGridBlocks] = "BrinstarBlueGridBlocks",
        [RoomBackgroundTilemap.BrinstarKraidUpper] = "BrinstarKraidUpper",
        [RoomBackgroundTilemap.BrinstarKraidLower] = "BrinstarKraidLower",

        [RoomBackgroundTilemap.CrateriaVerticalPatternRocks] = "CrateriaVerticalPatternRocks",
        [RoomBackgroundTilemap.CrateriaHorizontalPatternRocks] = "CrateriaHorizontalPatternRocks",
        [RoomBackgroundTilemap.CrateriaRocks] = "CrateriaRocks",
        [RoomBackgroundTilemap.CrateriaPurpleRocks] = "CrateriaPurpleRocks",
        [RoomBackgroundTilemap.CrateriaBrickRoomWallArtDark] = "CrateriaBrickRoomWallArtDark",
        [RoomBackgroundTilemap.CrateriaMechanical] = "CrateriaMechanical",
        [RoomBackgroundTilemap.CrateriaBrickRoomWallArt] = "CrateriaBrickRoomWallArt",
        [RoomBackgroundTilemap.CrateriaElevator] = "CrateriaElevator",
        [RoomBackgroundTilemap.CrateriaBrickRoom] = "CrateriaBrickRoom",

        [RoomBackgroundTilemap.WreckedShipEntranceHall] = "WreckedShipEntranceHall",
        [RoomBackgroundTilemap.WreckedShipColumnsTubes] = "WreckedShipColumnsTubes",
        [RoomBackgroundTilemap.WreckedShipExperimentRoom] = "WreckedShipExperimentRoom",
        [RoomBackgroundTilemap.WreckedShipPanelsVents] = "WreckedShipPanelsVents",
        [RoomBackgroundTilemap.WreckedShipPanelsVentsHorizontal] = "WreckedShipPanelsVentsHorizontal",
        [RoomBackgroundTilemap.WreckedShipPanelsVentsVertical] = "WreckedShipPanelsVentsVertical",
        [RoomBackgroundTilemap.MaridiaBrownWall] = "MaridiaBrownWall",
        [RoomBackgroundTilemap.MaridiaGreenWall] = "MaridiaGreenWall",

        [RoomBackgroundTilemap.TourianMechanicalRoom] = "TourianMechanicalRoom",
        [RoomBackgroundTilemap.TourianMechanicalRoomLetterbox] = "TourianMechanicalRoomLetterbox",
        [RoomBackgroundTilemap.TourianVerticalStructures] = "TourianVerticalStructures",
        [RoomBackgroundTilemap.TourianPipeRoomLetterbox] = "TourianPipeRoomLetterbox",
        [RoomBackgroundTilemap.TourianPipeRoomVerticalSeparation] = "TourianPipeRoomVerticalSeparation",
        [RoomBackgroundTilemap.TourianPipeRoom] = "TourianPipeRoom",
        [RoomBackgroundTilemap.TourianPipeRoomDark] = "TourianPipeRoomDark",
        [RoomBackgroundTilemap.TourianStatueHall] = "TourianStatueHall",
        [RoomBackgroundTilemap.TourianStatues] = "TourianStatues"
    });
}
