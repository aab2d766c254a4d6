/*
 * Pairs each of twenty-nine room graphics sets with a string key equal to its enum member name,
 * wrapped in InstalledKeys. The sets span Crateria, Wrecked Ship, Brinstar, Norfair, Maridia,
 * Tourian and Ceres, plus paired variants such as power on and off or blue and white Ceres. The
 * table is a static getter-only property, so it is built once on first use of the class and the
 * same instance is served after that.
 */
using SuperMetroid.Core;
using System.Collections.Generic;

namespace SuperMetroid.Core.Rooms.LevelData;

internal static partial class RoomGraphicsSetKeys
{
    /// <summary>
    /// Keys are set through the indexer, so a duplicated enum value would silently keep the last
    /// string rather than fail; each string matches its member name exactly, so
    /// RoomGraphicsSet.SandyMaridia maps to "SandyMaridia".
    /// </summary>
    internal static InstalledKeys<RoomGraphicsSet> Installed { get; } =
        new(new Dictionary<RoomGraphicsSet, string>()
        {
            [RoomGraphicsSet.UpperCrateria] = "UpperCrateria",
            [RoomGraphicsSet.RedCrateria] = "RedCrateria",
            [RoomGraphicsSet.LowerCrateria] = "LowerCrateria",
            [RoomGraphicsSet.OldTourian] = "OldTourian",
            [RoomGraphicsSet.WreckedShipPowerOn] = "WreckedShipPowerOn",
            [RoomGraphicsSet.WreckedShipPowerOff] = "WreckedShipPowerOff",
            [RoomGraphicsSet.GreenBlueBrinstar] = "GreenBlueBrinstar",
            [RoomGraphicsSet.RedBrinstarKraid] = "RedBrinstarKraid",
            [RoomGraphicsSet.StatuesHall] = "StatuesHall",
            [RoomGraphicsSet.HeatedNorfair] = "HeatedNorfair",
            [RoomGraphicsSet.UnheatedNorfair] = "UnheatedNorfair",
            [RoomGraphicsSet.SandlessMaridia] = "SandlessMaridia",
            [RoomGraphicsSet.SandyMaridia] = "SandyMaridia",
            [RoomGraphicsSet.Tourian] = "Tourian",
            [RoomGraphicsSet.MotherBrain] = "MotherBrain",
            [RoomGraphicsSet.BlueCeres] = "BlueCeres",
            [RoomGraphicsSet.WhiteCeres] = "WhiteCeres",
            [RoomGraphicsSet.BlueCeresElevator] = "BlueCeresElevator",
            [RoomGraphicsSet.WhiteCeresElevator] = "WhiteCeresElevator",
            [RoomGraphicsSet.BlueCeresRidley] = "BlueCeresRidley",
            [RoomGraphicsSet.WhiteCeresRidley] = "WhiteCeresRidley",
            [RoomGraphicsSet.MapStatues] = "MapStatues",
            [RoomGraphicsSet.WreckedShipMapPowerOff] = "WreckedShipMapPowerOff",
            [RoomGraphicsSet.BlueRefill] = "BlueRefill",
            [RoomGraphicsSet.YellowRefill] = "YellowRefill",
            [RoomGraphicsSet.SaveStation] = "SaveStation",
            [RoomGraphicsSet.Kraid] = "Kraid",
            [RoomGraphicsSet.Crocomire] = "Crocomire",
            [RoomGraphicsSet.Draygon] = "Draygon",
        });
}
