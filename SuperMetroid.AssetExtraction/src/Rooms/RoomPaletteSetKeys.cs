/*
 * Pairs each of 25 room palette sets with a string key and wraps the pairs in one InstalledKeys
 * instance. Each key spells out its enum member's name. The keys are written as literal strings
 * rather than taken from nameof or ToString, so renaming an enum member leaves the stored key
 * unchanged.
 */
using static global::SuperMetroid.Core.Ensure;

using System.Collections.Generic;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Installed ROM room-defined palette sets, keyed to describe the installed content.
/// </summary>
internal static partial class RoomPaletteSetKeys
{
    /// <summary>
    /// The auto-property initializer runs once, so every read returns the same instance. The
    /// initializer assigns through the indexer, so a repeated enum key would silently replace the
    /// earlier string instead of throwing. A new palette set gets no key until a line is added
    /// here.
    /// </summary>
    internal static InstalledKeys<RoomPaletteSet> Installed { get; } = new InstalledKeys<RoomPaletteSet>(
        new Dictionary<RoomPaletteSet, string>
        {
            [RoomPaletteSet.UpperCrateria] = "UpperCrateria",
            [RoomPaletteSet.RedCrateria] = "RedCrateria",
            [RoomPaletteSet.LowerCrateria] = "LowerCrateria",
            [RoomPaletteSet.OldTourian] = "OldTourian",
            [RoomPaletteSet.WreckedShipPowerOn] = "WreckedShipPowerOn",
            [RoomPaletteSet.WreckedShipPowerOff] = "WreckedShipPowerOff",
            [RoomPaletteSet.GreenBlueBrinstar] = "GreenBlueBrinstar",
            [RoomPaletteSet.RedBrinstarKraid] = "RedBrinstarKraid",
            [RoomPaletteSet.StatuesHall] = "StatuesHall",
            [RoomPaletteSet.HeatedNorfair] = "HeatedNorfair",
            [RoomPaletteSet.UnheatedNorfair] = "UnheatedNorfair",
            [RoomPaletteSet.SandlessMaridia] = "SandlessMaridia",
            [RoomPaletteSet.SandyMaridia] = "SandyMaridia",
            [RoomPaletteSet.Tourian] = "Tourian",
            [RoomPaletteSet.MotherBrain] = "MotherBrain",
            [RoomPaletteSet.BlueCeres] = "BlueCeres",
            [RoomPaletteSet.WhiteCeres] = "WhiteCeres",
            [RoomPaletteSet.MapStatues] = "MapStatues",
            [RoomPaletteSet.WreckedShipMapPowerOff] = "WreckedShipMapPowerOff",
            [RoomPaletteSet.BlueRefill] = "BlueRefill",
            [RoomPaletteSet.YellowRefill] = "YellowRefill",
            [RoomPaletteSet.SaveStation] = "SaveStation",
            [RoomPaletteSet.Kraid] = "Kraid",
            [RoomPaletteSet.Crocomire] = "Crocomire",
            [RoomPaletteSet.Draygon] = "Draygon",
        });
}
