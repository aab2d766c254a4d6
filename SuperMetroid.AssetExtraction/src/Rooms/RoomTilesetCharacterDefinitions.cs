using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Names the one primary character table loaded by each room graphics set.
/// </summary>
internal static partial class RoomTilesetCharacterDefinitions
{
    /// <summary>
    /// Gets a primary character table for every graphics set loaded by a room.
    /// </summary>
    internal static readonly Dictionary<RoomGraphicsSet, RoomCharacterSet> CharacterSources =
        new Dictionary<RoomGraphicsSet, RoomCharacterSet>()
        {
            [RoomGraphicsSet.UpperCrateria] = RoomCharacterSet.UpperCrateria,
            [RoomGraphicsSet.RedCrateria] = RoomCharacterSet.UpperCrateria,
            [RoomGraphicsSet.LowerCrateria] = RoomCharacterSet.LowerCrateria,
            [RoomGraphicsSet.OldTourian] = RoomCharacterSet.LowerCrateria,
            [RoomGraphicsSet.WreckedShipPowerOn] = RoomCharacterSet.WreckedShip,
            [RoomGraphicsSet.WreckedShipPowerOff] = RoomCharacterSet.WreckedShip,
            [RoomGraphicsSet.GreenBlueBrinstar] = RoomCharacterSet.GreenBlueBrinstar,
            [RoomGraphicsSet.RedBrinstarKraid] = RoomCharacterSet.RedBrinstarKraidStatuesHall,
            [RoomGraphicsSet.StatuesHall] = RoomCharacterSet.RedBrinstarKraidStatuesHall,
            [RoomGraphicsSet.HeatedNorfair] = RoomCharacterSet.Norfair,
            [RoomGraphicsSet.UnheatedNorfair] = RoomCharacterSet.Norfair,
            [RoomGraphicsSet.SandlessMaridia] = RoomCharacterSet.SandlessMaridia,
            [RoomGraphicsSet.SandyMaridia] = RoomCharacterSet.SandyMaridia,
            [RoomGraphicsSet.Tourian] = RoomCharacterSet.Tourian,
            [RoomGraphicsSet.MotherBrain] = RoomCharacterSet.Tourian,
            [RoomGraphicsSet.BlueCeres] = RoomCharacterSet.Ceres,
            [RoomGraphicsSet.WhiteCeres] = RoomCharacterSet.Ceres,
            [RoomGraphicsSet.BlueCeresElevator] = RoomCharacterSet.CeresElevator,
            [RoomGraphicsSet.WhiteCeresElevator] = RoomCharacterSet.CeresElevator,
            [RoomGraphicsSet.BlueCeresRidley] = RoomCharacterSet.CeresRidley,
            [RoomGraphicsSet.WhiteCeresRidley] = RoomCharacterSet.CeresRidley,
            [RoomGraphicsSet.MapStatues] = RoomCharacterSet.UtilityRoomStatues,
            [RoomGraphicsSet.WreckedShipMapPowerOff] = RoomCharacterSet.UtilityRoomStatues,
            [RoomGraphicsSet.BlueRefill] = RoomCharacterSet.UtilityRoomStatues,
            [RoomGraphicsSet.YellowRefill] = RoomCharacterSet.UtilityRoomStatues,
            [RoomGraphicsSet.SaveStation] = RoomCharacterSet.UtilityRoomStatues,
            [RoomGraphicsSet.Kraid] = RoomCharacterSet.Kraid,
            [RoomGraphicsSet.Crocomire] = RoomCharacterSet.Crocomire,
            [RoomGraphicsSet.Draygon] = RoomCharacterSet.Draygon,
        };
}
