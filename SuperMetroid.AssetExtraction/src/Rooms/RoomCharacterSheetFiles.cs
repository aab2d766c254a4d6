/*
 * Names the room character PNGs: a fixed name for the Ceres sheet, and otherwise
 * "room-characters-" plus the set's hyphenated key plus ".png".
 */
using SuperMetroid.AssetExtraction.Assets;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>Source-asset naming for the room character-graphics artwork files.</summary>
public static partial class RoomCharacterSheetFiles {
    public const string CreFileName = "room-characters-cre.png";

    public static string FileName(RoomCharacterSet set) => "room-characters-" + InstalledArtworkNames.Hyphenated(RoomCharacterSetKeys.Installed.Of(set)) + ".png";
}
