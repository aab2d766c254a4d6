/*
 * Fifty-seven room background tilemaps, numbered one to fifty-seven by hand and grouped by area,
 * so a default value of zero names no tilemap.
 */
namespace SuperMetroid.AssetExtraction.Rooms;

public enum RoomBackgroundTilemap
{
    /// <summary>
    /// Norfair tilemaps take the values one to eleven; each value is written out, so reordering
    /// lines keeps the numbers.
    /// </summary>
    NorfairSmallPatternBrownPurpleBright = 1, 
    NorfairSmallPatternBrownPurple = 2, 
    NorfairVerticalPatternBrick = 3, 
    NorfairCavernStalactites = 4, 
    NorfairCavernVertical = 5, 
    NorfairCavernHorizontalRuins = 6, 
    NorfairCavernVerticalRuins = 7, 
    NorfairCavernRoomPillars = 8, 
    NorfairRoomStatues = 9, 
    NorfairPurplePatches = 10, 
    NorfairBubbles = 11, 
    /// <summary>
    /// Brinstar tilemaps run from twelve to thirty-one and end with the two Kraid tilemaps.
    /// </summary>
    BrinstarVerticalGlowPatches = 12, 
    BrinstarHorizontalGlowPatches = 13, 
    BrinstarLargeHorizontalPattern = 14, 
    BrinstarMediumHorizontalPattern = 15, 
    BrinstarThinHorizontalPattern = 16, 
    BrinstarSmallPattern = 17, 
    BrinstarSpheresPattern = 18, 
    BrinstarSmallPatternVariety = 19, 
    BrinstarDarkPattern = 20, 
    BrinstarWideVerticalTowerBrick = 21, 
    BrinstarVerticalTower = 22, 
    BrinstarNarrowVerticalTowerBrick = 23, 
    BrinstarVerticalBrick = 24, 
    BrinstarMechanicalRoomSpikeFloor = 25, 
    BrinstarMechanicalRoom = 26, 
    BrinstarNarrowVerticalTowerBrickVines = 27, 
    BrinstarNarrowVerticalTowerBrickGrey = 28,
    BrinstarBlueGridBlocks = 29, 
    BrinstarKraidUpper = 30, 
    BrinstarKraidLower = 31, 
    /// <summary>
    /// Crateria tilemaps take the values thirty-two to forty.
    /// </summary>
    CrateriaVerticalPatternRocks = 32, 
    CrateriaHorizontalPatternRocks = 33, 
    CrateriaRocks = 34, 
    CrateriaPurpleRocks = 35, 
    CrateriaBrickRoomWallArtDark = 36, 
    CrateriaMechanical = 37, 
    CrateriaBrickRoomWallArt = 38, 
    CrateriaElevator = 39,
    CrateriaBrickRoom = 40, 
    /// <summary>
    /// Wrecked ship tilemaps take the values forty-one to forty-six.
    /// </summary>
    WreckedShipEntranceHall = 41, 
    WreckedShipColumnsTubes = 42, 
    WreckedShipExperimentRoom = 43, 
    WreckedShipPanelsVents = 44,                
    WreckedShipPanelsVentsHorizontal = 45,
    WreckedShipPanelsVentsVertical = 46,        
    /// <summary>
    /// Maridia has only two tilemaps, forty-seven and forty-eight.
    /// </summary>
    MaridiaBrownWall = 47,                    
    MaridiaGreenWall = 48, 
    /// <summary>
    /// Tourian tilemaps fill the last values, forty-nine to fifty-seven, so a new member would need
    /// fifty-eight.
    /// </summary>
    TourianMechanicalRoom = 49,         
    TourianMechanicalRoomLetterbox = 50,
    TourianVerticalStructures = 51, 
    TourianPipeRoomLetterbox = 52, 
    TourianPipeRoomVerticalSeparation = 53, 
    TourianPipeRoom = 54, 
    TourianPipeRoomDark = 55,          
    TourianStatueHall = 56, 
    TourianStatues = 57
}
