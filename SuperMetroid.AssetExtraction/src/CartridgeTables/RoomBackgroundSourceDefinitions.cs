/*
 * Records where room background material sits in the cartridge: a table from each background
 * tilemap to a packed 24-bit address, three standalone constants, and a table from each library
 * background destination to a 16-bit word. Both tables are filled by index initializers and turned
 * into frozen dictionaries when the class is first used, so they stay read-only for the rest of
 * the run. The class holds data only and reads no cartridge bytes itself.
 */
using System.Collections.Frozen;
using SuperMetroid.AssetExtraction.Rooms;

namespace SuperMetroid.AssetExtraction.CartridgeTables;

/// <summary>
/// These are material references, not cartridge blobs.
/// </summary>
internal static partial class RoomBackgroundSourceDefinitions
{
    /// <summary>
    /// Stored as one packed int in the same form as the tilemap table values, here with 0x87 in the
    /// top byte and 0xAD64 in the low 16 bits.
    /// </summary>
    internal const int TourianStatueGhostCharacters = 0x87AD64;
    internal const int FirstSkyPage = 0x8AB180;
    /// <summary>
    /// 2048 is 0x800 bytes, so a page of this size starting at FirstSkyPage spans 0x8AB180 through
    /// 0x8AB97F.
    /// </summary>
    internal const int SkyPageBytes = 2048;

    /// <summary>
    /// Index initializers assign rather than call Add, so a repeated key would silently keep its
    /// last value instead of throwing. The indexer on the frozen result throws KeyNotFoundException
    /// for a tilemap with no entry. The literal list ascends by address, from 0xB9A634 to 0xBAC4BC,
    /// but the frozen dictionary does not promise to enumerate in that order, so sort explicitly
    /// wherever order matters.
    /// </summary>
    internal static readonly FrozenDictionary<RoomBackgroundTilemap, int> Tilemaps = new Dictionary<RoomBackgroundTilemap, int>
    {
        [RoomBackgroundTilemap.NorfairSmallPatternBrownPurpleBright] = 0xB9A634,
        [RoomBackgroundTilemap.NorfairSmallPatternBrownPurple] = 0xB9A714,
        [RoomBackgroundTilemap.NorfairVerticalPatternBrick] = 0xB9A83A,
        [RoomBackgroundTilemap.NorfairCavernStalactites] = 0xB9AC83,
        [RoomBackgroundTilemap.NorfairCavernVertical] = 0xB9AEFF,
        [RoomBackgroundTilemap.NorfairCavernHorizontalRuins] = 0xB9B2F0,
        [RoomBackgroundTilemap.NorfairCavernVerticalRuins] = 0xB9B6BB,
        [RoomBackgroundTilemap.NorfairCavernRoomPillars] = 0xB9BBA5,
        [RoomBackgroundTilemap.NorfairRoomStatues] = 0xB9BF3B,
        [RoomBackgroundTilemap.NorfairPurplePatches] = 0xB9C26F,
        [RoomBackgroundTilemap.NorfairBubbles] = 0xB9C5C8,
        [RoomBackgroundTilemap.BrinstarVerticalGlowPatches] = 0xB9C972,
        [RoomBackgroundTilemap.BrinstarHorizontalGlowPatches] = 0xB9CD01,
        [RoomBackgroundTilemap.BrinstarLargeHorizontalPattern] = 0xB9CE9F,
        [RoomBackgroundTilemap.BrinstarMediumHorizontalPattern] = 0xB9CFF8,
        [RoomBackgroundTilemap.BrinstarThinHorizontalPattern] = 0xB9D1FB,
        [RoomBackgroundTilemap.BrinstarSmallPattern] = 0xB9D38F,
        [RoomBackgroundTilemap.BrinstarSpheresPattern] = 0xB9D3C5,
        [RoomBackgroundTilemap.BrinstarSmallPatternVariety] = 0xB9D3FB,
        [RoomBackgroundTilemap.BrinstarDarkPattern] = 0xB9D5D8,
        [RoomBackgroundTilemap.BrinstarWideVerticalTowerBrick] = 0xB9D715,
        [RoomBackgroundTilemap.BrinstarVerticalTower] = 0xB9E1B3,
        [RoomBackgroundTilemap.BrinstarNarrowVerticalTowerBrick] = 0xB9E61C,
        [RoomBackgroundTilemap.BrinstarVerticalBrick] = 0xB9E885,
        [RoomBackgroundTilemap.BrinstarMechanicalRoomSpikeFloor] = 0xB9EA80,
        [RoomBackgroundTilemap.BrinstarMechanicalRoom] = 0xB9EBC7,
        [RoomBackgroundTilemap.BrinstarNarrowVerticalTowerBrickVines] = 0xB9EE52,
        [RoomBackgroundTilemap.BrinstarNarrowVerticalTowerBrickGrey] = 0xB9F1C8,
        [RoomBackgroundTilemap.BrinstarBlueGridBlocks] = 0xB9F94F,
        [RoomBackgroundTilemap.BrinstarKraidUpper] = 0xB9FA38,
        [RoomBackgroundTilemap.BrinstarKraidLower] = 0xB9FE3E,
        [RoomBackgroundTilemap.CrateriaVerticalPatternRocks] = 0xBA807E,
        [RoomBackgroundTilemap.CrateriaHorizontalPatternRocks] = 0xBA82C4,
        [RoomBackgroundTilemap.CrateriaRocks] = 0xBA8437,
        [RoomBackgroundTilemap.CrateriaPurpleRocks] = 0xBA85BA,
        [RoomBackgroundTilemap.CrateriaBrickRoomWallArtDark] = 0xBA86FC,
        [RoomBackgroundTilemap.CrateriaMechanical] = 0xBA8780,
        [RoomBackgroundTilemap.CrateriaBrickRoomWallArt] = 0xBA8A49,
        [RoomBackgroundTilemap.CrateriaElevator] = 0xBA8ACD,
        [RoomBackgroundTilemap.CrateriaBrickRoom] = 0xBA8DBD,
        [RoomBackgroundTilemap.WreckedShipEntranceHall] = 0xBA8DE7,
        [RoomBackgroundTilemap.WreckedShipColumnsTubes] = 0xBA9386,
        [RoomBackgroundTilemap.WreckedShipExperimentRoom] = 0xBA988D,
        [RoomBackgroundTilemap.WreckedShipPanelsVents] = 0xBA9C35,
        [RoomBackgroundTilemap.WreckedShipPanelsVentsHorizontal] = 0xBA9F12,
        [RoomBackgroundTilemap.WreckedShipPanelsVentsVertical] = 0xBAA119,
        [RoomBackgroundTilemap.MaridiaBrownWall] = 0xBAA475,
        [RoomBackgroundTilemap.MaridiaGreenWall] = 0xBAA69F,
        [RoomBackgroundTilemap.TourianMechanicalRoom] = 0xBAAA78,
        [RoomBackgroundTilemap.TourianMechanicalRoomLetterbox] = 0xBAADF0,
        [RoomBackgroundTilemap.TourianVerticalStructures] = 0xBAAFE6,
        [RoomBackgroundTilemap.TourianPipeRoomLetterbox] = 0xBAB36B,
        [RoomBackgroundTilemap.TourianPipeRoomVerticalSeparation] = 0xBAB5D8,
        [RoomBackgroundTilemap.TourianPipeRoom] = 0xBAB9A3,
        [RoomBackgroundTilemap.TourianPipeRoomDark] = 0xBABDD9,
        [RoomBackgroundTilemap.TourianStatueHall] = 0xBAC22A,
        [RoomBackgroundTilemap.TourianStatues] = 0xBAC4BC
    }.ToFrozenDictionary();

    /// <summary>
    /// Values are typed ushort, so each must fit 0x0000 to 0xFFFF. The two background pages differ
    /// by 0x400 (0x4800 and 0x4C00), and the Kraid background pages start lower at 0x4000. Only the
    /// keys must be unique, so two destinations could share a word.
    /// </summary>
    internal static readonly FrozenDictionary<LibraryBackgroundDestination, ushort> DestinationWords =
        new Dictionary<LibraryBackgroundDestination, ushort>
        {
            [LibraryBackgroundDestination.BackgroundFirstPage] = 0x4800,
            [LibraryBackgroundDestination.BackgroundSecondPage] = 0x4C00,
            [LibraryBackgroundDestination.KraidBackgroundPages] = 0x4000,
            [LibraryBackgroundDestination.StatueGhostSpriteCharacters] = 0x6D00,
            [LibraryBackgroundDestination.KraidLayer3Characters] = 0x2000
        }.ToFrozenDictionary();
}
