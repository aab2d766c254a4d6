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
            [RoomGraphicsSet.UpperCrateriaWater] = RoomCharacterSet.UpperCrateria,
            [RoomGraphicsSet.LowerCrateria] = RoomCharacterSet.LowerCrateria,
            [RoomGraphicsSet.LowerCrateriaWater] = RoomCharacterSet.LowerCrateria,
            [RoomGraphicsSet.WreckedShip] = RoomCharacterSet.WreckedShip,
            [RoomGraphicsSet.WreckedShipWater] = RoomCharacterSet.WreckedShip,
            [RoomGraphicsSet.GreenBlueBrinstar] = RoomCharacterSet.GreenBlueBrinstar,
            [RoomGraphicsSet.RedBrinstarKraidStatuesHall] = RoomCharacterSet.RedBrinstarKraidStatuesHall,
            [RoomGraphicsSet.RedBrinstarKraidStatuesHallLava] = RoomCharacterSet.RedBrinstarKraidStatuesHall,
            [RoomGraphicsSet.Norfair] = RoomCharacterSet.Norfair,
            [RoomGraphicsSet.NorfairLava] = RoomCharacterSet.Norfair,
            [RoomGraphicsSet.SandlessMaridia] = RoomCharacterSet.SandlessMaridia,
            [RoomGraphicsSet.SandyMaridia] = RoomCharacterSet.SandyMaridia,
            [RoomGraphicsSet.Tourian] = RoomCharacterSet.Tourian,
            [RoomGraphicsSet.TourianLava] = RoomCharacterSet.Tourian,
            [RoomGraphicsSet.Ceres] = RoomCharacterSet.Ceres,
            [RoomGraphicsSet.CeresLava] = RoomCharacterSet.Ceres,
            [RoomGraphicsSet.CeresElevator] = RoomCharacterSet.CeresElevator,
            [RoomGraphicsSet.CeresElevatorAtmosphere] = RoomCharacterSet.CeresElevator,
            [RoomGraphicsSet.CeresRidleyEscape] = RoomCharacterSet.CeresRidley,
            [RoomGraphicsSet.CeresRidley] = RoomCharacterSet.CeresRidley,
            [RoomGraphicsSet.PhantoonsLair] = RoomCharacterSet.UtilityRoomStatues,
            [RoomGraphicsSet.DraygonsLair] = RoomCharacterSet.UtilityRoomStatues,
            [RoomGraphicsSet.RidleysLair] = RoomCharacterSet.UtilityRoomStatues,
            [RoomGraphicsSet.MotherBrain] = RoomCharacterSet.UtilityRoomStatues,
            [RoomGraphicsSet.LowerNorfair] = RoomCharacterSet.UtilityRoomStatues,
            [RoomGraphicsSet.Kraid] = RoomCharacterSet.Kraid,
            [RoomGraphicsSet.Crocomire] = RoomCharacterSet.Crocomire,
            [RoomGraphicsSet.Draygon] = RoomCharacterSet.Draygon,
        };
}
