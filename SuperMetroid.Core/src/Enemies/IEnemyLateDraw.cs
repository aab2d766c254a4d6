/*
 * Draws into the sprite buffer after the enemies, using the camera and Samus's state.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies;

internal interface IEnemyLateDraw
{
    void DrawAfterEnemies(
        SpriteFrameBuffer sprites,
        Position16<RoomPixels> camera,
        SamusState samus);
}
