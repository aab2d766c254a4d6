/*
 * Supplies shading for common drawing and draws into the sprite buffer before the body, using the
 * camera.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies;

internal interface IEnemyDrawHooks
{
    PictureShading CommonDrawShading();
    void DrawBeforeBody(
        SpriteFrameBuffer sprites,
        Position16<RoomPixels> camera);
}
