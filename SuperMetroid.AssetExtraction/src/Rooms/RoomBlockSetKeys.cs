/*
 * Gives each listed RoomBlockSet value an installed key equal to its own member name. Because
 * nameof supplies the text, renaming a member also renames its key.
 */
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Rooms;

internal static partial class RoomBlockSetKeys {
    /// <summary>
    /// Built once, when the class is first used. Fourteen values are listed, and any RoomBlockSet
    /// value not listed here has no installed key.
    /// </summary>
    internal static InstalledKeys<RoomBlockSet> Installed { get; } = new(
        new Dictionary<RoomBlockSet, string> {
            [RoomBlockSet.UpperCrateria] = nameof(RoomBlockSet.UpperCrateria),
            [RoomBlockSet.LowerCrateria] = nameof(RoomBlockSet.LowerCrateria),
            [RoomBlockSet.WreckedShip] = nameof(RoomBlockSet.WreckedShip),
            [RoomBlockSet.GreenBlueBrinstar] = nameof(RoomBlockSet.GreenBlueBrinstar),
            [RoomBlockSet.RedBrinstarKraidStatuesHall] = nameof(RoomBlockSet.RedBrinstarKraidStatuesHall),
            [RoomBlockSet.Norfair] = nameof(RoomBlockSet.Norfair),
            [RoomBlockSet.SandlessMaridia] = nameof(RoomBlockSet.SandlessMaridia),
            [RoomBlockSet.SandyMaridia] = nameof(RoomBlockSet.SandyMaridia),
            [RoomBlockSet.Tourian] = nameof(RoomBlockSet.Tourian),
            [RoomBlockSet.Ceres] = nameof(RoomBlockSet.Ceres),
            [RoomBlockSet.UtilityRoomStatues] = nameof(RoomBlockSet.UtilityRoomStatues),
            [RoomBlockSet.Kraid] = nameof(RoomBlockSet.Kraid),
            [RoomBlockSet.Crocomire] = nameof(RoomBlockSet.Crocomire),
            [RoomBlockSet.Draygon] = nameof(RoomBlockSet.Draygon)
        });
}
