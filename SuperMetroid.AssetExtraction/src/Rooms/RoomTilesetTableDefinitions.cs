/*
 * Pairs each room graphics set with the block set and the palette set it is built from, using two
 * lookup tables keyed by the same 29 graphics sets. Resolving a graphics set means reading the
 * same key from both tables. Blocks are shared widely: for example, the six Ceres sets all draw on
 * Ceres blocks. Palettes are mostly one per set. A graphics set added to one table needs an entry
 * in the other, since the Dictionary indexer throws KeyNotFoundException for a missing key. The
 * static readonly fields stop the tables from being replaced, but their entries can still be
 * changed.
 */
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.AssetExtraction.Rooms;

internal static partial class RoomTilesetTableDefinitions
{
    /// <summary>
    /// Many graphics sets collapse onto fewer block sets. Both Crateria variants share
    /// UpperCrateria blocks. LowerCrateria and OldTourian share LowerCrateria blocks. Both Norfair
    /// variants use Norfair blocks. Tourian and MotherBrain share Tourian blocks. The map, refill
    /// and save-station sets all use UtilityRoomStatues. Only GreenBlueBrinstar, the two Maridia
    /// sets, Kraid, Crocomire and Draygon have block sets of their own. The initializer uses
    /// indexer assignment rather than Add, so a repeated key would overwrite the earlier entry
    /// without an error instead of throwing.
    /// </summary>
    internal static readonly Dictionary<RoomGraphicsSet, RoomBlockSet> BlockSources = new()
    {
        [RoomGraphicsSet.UpperCrateria] = RoomBlockSet.UpperCrateria,
        [RoomGraphicsSet.RedCrateria] = RoomBlockSet.UpperCrateria,
        [RoomGraphicsSet.LowerCrateria] = RoomBlockSet.LowerCrateria,
        [RoomGraphicsSet.OldTourian] = RoomBlockSet.LowerCrateria,
        [RoomGraphicsSet.WreckedShipPowerOn] = RoomBlockSet.WreckedShip,
        [RoomGraphicsSet.WreckedShipPowerOff] = RoomBlockSet.WreckedShip,
        [RoomGraphicsSet.GreenBlueBrinstar] = RoomBlockSet.GreenBlueBrinstar,
        [RoomGraphicsSet.RedBrinstarKraid] = RoomBlockSet.RedBrinstarKraidStatuesHall,
        [RoomGraphicsSet.StatuesHall] = RoomBlockSet.RedBrinstarKraidStatuesHall,
        [RoomGraphicsSet.HeatedNorfair] = RoomBlockSet.Norfair,
        [RoomGraphicsSet.UnheatedNorfair] = RoomBlockSet.Norfair,
        [RoomGraphicsSet.SandlessMaridia] = RoomBlockSet.SandlessMaridia,
        [RoomGraphicsSet.SandyMaridia] = RoomBlockSet.SandyMaridia,
        [RoomGraphicsSet.Tourian] = RoomBlockSet.Tourian,
        [RoomGraphicsSet.MotherBrain] = RoomBlockSet.Tourian,
        [RoomGraphicsSet.BlueCeres] = RoomBlockSet.Ceres,
        [RoomGraphicsSet.WhiteCeres] = RoomBlockSet.Ceres,
        [RoomGraphicsSet.BlueCeresElevator] = RoomBlockSet.Ceres,
        [RoomGraphicsSet.WhiteCeresElevator] = RoomBlockSet.Ceres,
        [RoomGraphicsSet.BlueCeresRidley] = RoomBlockSet.Ceres,
        [RoomGraphicsSet.WhiteCeresRidley] = RoomBlockSet.Ceres,
        [RoomGraphicsSet.MapStatues] = RoomBlockSet.UtilityRoomStatues,
        [RoomGraphicsSet.WreckedShipMapPowerOff] = RoomBlockSet.UtilityRoomStatues,
        [RoomGraphicsSet.BlueRefill] = RoomBlockSet.UtilityRoomStatues,
        [RoomGraphicsSet.YellowRefill] = RoomBlockSet.UtilityRoomStatues,
        [RoomGraphicsSet.SaveStation] = RoomBlockSet.UtilityRoomStatues,
        [RoomGraphicsSet.Kraid] = RoomBlockSet.Kraid,
        [RoomGraphicsSet.Crocomire] = RoomBlockSet.Crocomire,
        [RoomGraphicsSet.Draygon] = RoomBlockSet.Draygon,
    };

    /// <summary>
    /// Palettes are what separate graphics sets that share blocks: WreckedShipPowerOn and WreckedShipPowerOff
    /// both use WreckedShip blocks but take the power-on and power-off palettes. The Ceres keys are
    /// listed blue first, which doesn't affect lookup.
    /// </summary>
    internal static readonly Dictionary<RoomGraphicsSet, RoomPaletteSet> PaletteSources = new()
    {
        [RoomGraphicsSet.UpperCrateria] = RoomPaletteSet.UpperCrateria,
        [RoomGraphicsSet.RedCrateria] = RoomPaletteSet.RedCrateria,
        [RoomGraphicsSet.LowerCrateria] = RoomPaletteSet.LowerCrateria,
        [RoomGraphicsSet.OldTourian] = RoomPaletteSet.OldTourian,
        [RoomGraphicsSet.WreckedShipPowerOn] = RoomPaletteSet.WreckedShipPowerOn,
        [RoomGraphicsSet.WreckedShipPowerOff] = RoomPaletteSet.WreckedShipPowerOff,
        [RoomGraphicsSet.GreenBlueBrinstar] = RoomPaletteSet.GreenBlueBrinstar,
        [RoomGraphicsSet.RedBrinstarKraid] = RoomPaletteSet.RedBrinstarKraid,
        [RoomGraphicsSet.StatuesHall] = RoomPaletteSet.StatuesHall,
        [RoomGraphicsSet.HeatedNorfair] = RoomPaletteSet.HeatedNorfair,
        [RoomGraphicsSet.UnheatedNorfair] = RoomPaletteSet.UnheatedNorfair,
        [RoomGraphicsSet.SandlessMaridia] = RoomPaletteSet.SandlessMaridia,
        [RoomGraphicsSet.SandyMaridia] = RoomPaletteSet.SandyMaridia,
        [RoomGraphicsSet.Tourian] = RoomPaletteSet.Tourian,
        [RoomGraphicsSet.MotherBrain] = RoomPaletteSet.MotherBrain,
        [RoomGraphicsSet.BlueCeres] = RoomPaletteSet.BlueCeres,
        [RoomGraphicsSet.BlueCeresElevator] = RoomPaletteSet.BlueCeres,
        [RoomGraphicsSet.BlueCeresRidley] = RoomPaletteSet.BlueCeres,
        [RoomGraphicsSet.WhiteCeres] = RoomPaletteSet.WhiteCeres,
        [RoomGraphicsSet.WhiteCeresElevator] = RoomPaletteSet.WhiteCeres,
        [RoomGraphicsSet.WhiteCeresRidley] = RoomPaletteSet.WhiteCeres,
        [RoomGraphicsSet.MapStatues] = RoomPaletteSet.MapStatues,
        [RoomGraphicsSet.WreckedShipMapPowerOff] = RoomPaletteSet.WreckedShipMapPowerOff,
        [RoomGraphicsSet.BlueRefill] = RoomPaletteSet.BlueRefill,
        [RoomGraphicsSet.YellowRefill] = RoomPaletteSet.YellowRefill,
        [RoomGraphicsSet.SaveStation] = RoomPaletteSet.SaveStation,
        [RoomGraphicsSet.Kraid] = RoomPaletteSet.Kraid,
        [RoomGraphicsSet.Crocomire] = RoomPaletteSet.Crocomire,
        [RoomGraphicsSet.Draygon] = RoomPaletteSet.Draygon,
    };
}
