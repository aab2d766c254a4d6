using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Both tables hold the same 29 graphics sets, so a set added to one must also go into the other,
/// or indexing the table that lacks it throws KeyNotFoundException.
/// </summary>
internal static partial class RoomTilesetTableDefinitions
{
    /// <summary>
    /// Several graphics sets share one block set; all six Ceres sets, for example, use Ceres
    /// blocks, so this mapping can't be reversed to find the graphics set. Index-initializer
    /// entries assign through the indexer, so a repeated key silently replaces the earlier entry
    /// instead of throwing.
    /// </summary>
    internal static readonly Dictionary<RoomGraphicsSet, RoomBlockSet> BlockSources = new()
    {
        [RoomGraphicsSet.UpperCrateria1] = RoomBlockSet.UpperCrateria,
        [RoomGraphicsSet.UpperCrateria2] = RoomBlockSet.UpperCrateria,
        [RoomGraphicsSet.LowerCrateria1] = RoomBlockSet.LowerCrateria,
        [RoomGraphicsSet.LowerCrateria2] = RoomBlockSet.LowerCrateria,
        [RoomGraphicsSet.WreckedShip1] = RoomBlockSet.WreckedShip,
        [RoomGraphicsSet.WreckedShip2] = RoomBlockSet.WreckedShip,
        [RoomGraphicsSet.GreenBlueBrinstar] = RoomBlockSet.GreenBlueBrinstar,
        [RoomGraphicsSet.RedBrinstarKraidStatuesHall1] = RoomBlockSet.RedBrinstarKraidStatuesHall,
        [RoomGraphicsSet.RedBrinstarKraidStatuesHall2] = RoomBlockSet.RedBrinstarKraidStatuesHall,
        [RoomGraphicsSet.Norfair1] = RoomBlockSet.Norfair,
        [RoomGraphicsSet.Norfair2] = RoomBlockSet.Norfair,
        [RoomGraphicsSet.SandlessMaridia] = RoomBlockSet.SandlessMaridia,
        [RoomGraphicsSet.SandyMaridia] = RoomBlockSet.SandyMaridia,
        [RoomGraphicsSet.Tourian1] = RoomBlockSet.Tourian,
        [RoomGraphicsSet.Tourian2] = RoomBlockSet.Tourian,
        [RoomGraphicsSet.Ceres1] = RoomBlockSet.Ceres,
        [RoomGraphicsSet.Ceres2] = RoomBlockSet.Ceres,
        [RoomGraphicsSet.Ceres3] = RoomBlockSet.Ceres,
        [RoomGraphicsSet.Ceres4] = RoomBlockSet.Ceres,
        [RoomGraphicsSet.Ceres5] = RoomBlockSet.Ceres,
        [RoomGraphicsSet.Ceres6] = RoomBlockSet.Ceres,
        [RoomGraphicsSet.MapStatues1] = RoomBlockSet.UtilityRoomStatues,
        [RoomGraphicsSet.MapStatues2] = RoomBlockSet.UtilityRoomStatues,
        [RoomGraphicsSet.WreckedShipMap] = RoomBlockSet.UtilityRoomStatues,
        [RoomGraphicsSet.EnergyRefill] = RoomBlockSet.UtilityRoomStatues,
        [RoomGraphicsSet.SaveStation] = RoomBlockSet.UtilityRoomStatues,
        [RoomGraphicsSet.Kraid] = RoomBlockSet.Kraid,
        [RoomGraphicsSet.Crocomire] = RoomBlockSet.Crocomire,
        [RoomGraphicsSet.Draygon] = RoomBlockSet.Draygon,
    };

    /// <summary>
    /// Palettes are what separate graphics sets that share blocks: WreckedShip1 and WreckedShip2
    /// both use WreckedShip blocks but take the power-on and power-off palettes. The Ceres keys are
    /// listed odd-numbered first, which doesn't affect lookup.
    /// </summary>
    internal static readonly Dictionary<RoomGraphicsSet, RoomPaletteSet> PaletteSources = new()
    {
        [RoomGraphicsSet.UpperCrateria1] = RoomPaletteSet.UpperCrateria,
        [RoomGraphicsSet.UpperCrateria2] = RoomPaletteSet.RedCrateria,
        [RoomGraphicsSet.LowerCrateria1] = RoomPaletteSet.LowerCrateria,
        [RoomGraphicsSet.LowerCrateria2] = RoomPaletteSet.OldTourian,
        [RoomGraphicsSet.WreckedShip1] = RoomPaletteSet.WreckedShipPowerOn,
        [RoomGraphicsSet.WreckedShip2] = RoomPaletteSet.WreckedShipPowerOff,
        [RoomGraphicsSet.GreenBlueBrinstar] = RoomPaletteSet.GreenBlueBrinstar,
        [RoomGraphicsSet.RedBrinstarKraidStatuesHall1] = RoomPaletteSet.RedBrinstarKraid,
        [RoomGraphicsSet.RedBrinstarKraidStatuesHall2] = RoomPaletteSet.StatuesHall,
        [RoomGraphicsSet.Norfair1] = RoomPaletteSet.HeatedNorfair,
        [RoomGraphicsSet.Norfair2] = RoomPaletteSet.UnheatedNorfair,
        [RoomGraphicsSet.SandlessMaridia] = RoomPaletteSet.SandlessMaridia,
        [RoomGraphicsSet.SandyMaridia] = RoomPaletteSet.SandyMaridia,
        [RoomGraphicsSet.Tourian1] = RoomPaletteSet.Tourian,
        [RoomGraphicsSet.Tourian2] = RoomPaletteSet.MotherBrain,
        [RoomGraphicsSet.Ceres1] = RoomPaletteSet.BlueCeres,
        [RoomGraphicsSet.Ceres3] = RoomPaletteSet.BlueCeres,
        [RoomGraphicsSet.Ceres5] = RoomPaletteSet.BlueCeres,
        [RoomGraphicsSet.Ceres2] = RoomPaletteSet.WhiteCeres,
        [RoomGraphicsSet.Ceres4] = RoomPaletteSet.WhiteCeres,
        [RoomGraphicsSet.Ceres6] = RoomPaletteSet.WhiteCeres,
        [RoomGraphicsSet.MapStatues1] = RoomPaletteSet.MapStatues,
        [RoomGraphicsSet.MapStatues2] = RoomPaletteSet.WreckedShipMapPowerOff,
        [RoomGraphicsSet.WreckedShipMap] = RoomPaletteSet.BlueRefill,
        [RoomGraphicsSet.EnergyRefill] = RoomPaletteSet.YellowRefill,
        [RoomGraphicsSet.SaveStation] = RoomPaletteSet.SaveStation,
        [RoomGraphicsSet.Kraid] = RoomPaletteSet.Kraid,
        [RoomGraphicsSet.Crocomire] = RoomPaletteSet.Crocomire,
        [RoomGraphicsSet.Draygon] = RoomPaletteSet.Draygon,
    };
}
