/*
 * Orders a broken block's stages; the default value 0 is Rock.
 */
namespace SuperMetroid.Core.Rooms.RoomObjects;

internal enum BlockBreakupStage
{
    Rock,
    Pieces,
    Dust,
    Gone,
}
