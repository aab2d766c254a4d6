/*
 * A terrain body with a settable FixedPosition and a read-only radius, both in room pixels.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies;

internal interface IEnemyTerrainBody
{
    FixedPosition<RoomPixels> Position { get; set; }
    Extent16<RoomPixels> Radius { get; }
}
