/*
 * Maps each of the eight Yapping Maw aims to a pixel offset, stored in an IdentityTable keyed by
 * aim.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.YappingMaws;

internal static partial class YappingMawHoldDefinitions
{
    /// <summary>
    /// Straight aims sit 16 pixels out on one axis and diagonals 8 on each, so UpRight is (8, -8)
    /// and negative Y means up.
    /// </summary>
    internal static readonly IdentityTable<YappingMawAim, Offset16<RoomPixels>> HeldSamusOffsets =
        new(new Dictionary<YappingMawAim, Offset16<RoomPixels>>
        {
            [YappingMawAim.Up] = new Offset16<RoomPixels>(0, -16),
            [YappingMawAim.UpRight] = new Offset16<RoomPixels>(8, -8),
            [YappingMawAim.Right] = new Offset16<RoomPixels>(16, 0),
            [YappingMawAim.DownRight] = new Offset16<RoomPixels>(8, 8),
            [YappingMawAim.Down] = new Offset16<RoomPixels>(0, 16),
            [YappingMawAim.DownLeft] = new Offset16<RoomPixels>(-8, 8),
            [YappingMawAim.Left] = new Offset16<RoomPixels>(-16, 0),
            [YappingMawAim.UpLeft] = new Offset16<RoomPixels>(-8, -8)
        });
}
