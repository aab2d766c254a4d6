/*
 * A picture placement offset and an optional depth, so a null depth can be represented.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies;

internal interface IPlacedEnemyPicture
{
    Offset16<RoomPixels> PicturePlacement { get; }
    ActorDepth? PictureDepth { get; }
}
