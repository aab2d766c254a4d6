/*
 * Maps each of the 17 RoomCharacterSet values to a fixed PascalCase key. RoomCharacterSheetFiles
 * hyphenates these keys to build the room character PNG file names.
 */
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>See <see cref="RoomCharacterSheetFiles"/>.</summary>
internal static partial class RoomCharacterSetKeys {
    /// <summary>
    /// Each string here is the stem of a file name. Changing one renames the PNG that
    /// RoomCharacterAtlasExtractor.Extract writes for that set.
    /// </summary>
    internal static InstalledKeys<RoomCharacterSet> Installed { get; } = new(new Dictionary<RoomCharacterSet, string> {
        [RoomCharacterSet.UpperCrateria] = "UpperCrateria",
        [RoomCharacterSet.LowerCrateria] = "LowerCrateria",
        [RoomCharacterSet.WreckedShip] = "WreckedShip",
        [RoomCharacterSet.GreenBlueBrinstar] = "GreenBlueBrinstar",
        [RoomCharacterSet.RedBrinstarKraidStatuesHall] = "RedBrinstarKraidStatuesHall",
        [RoomCharacterSet.Norfair] = "Norfair",
        [RoomCharacterSet.SandlessMaridia] = "SandlessMaridia",
        [RoomCharacterSet.SandyMaridia] = "SandyMaridia",
        [RoomCharacterSet.Tourian] = "Tourian",
        [RoomCharacterSet.Ceres] = "Ceres",
        [RoomCharacterSet.CeresElevator] = "CeresElevator",
        [RoomCharacterSet.CeresRidley] = "CeresRidley",
        [RoomCharacterSet.UtilityRoomStatues] = "UtilityRoomStatues",
        [RoomCharacterSet.Kraid] = "Kraid",
        [RoomCharacterSet.Crocomire] = "Crocomire",
        [RoomCharacterSet.Draygon] = "Draygon",
        [RoomCharacterSet.TourianStatueGhost] = "TourianStatueGhost",
    });
}
