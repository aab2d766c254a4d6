/*
 * A three-part scene: a step with the enemy pass, a step after actors, and camera-relative
 * publishing; ICeresEncounter's baby methods have the same three shapes.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies;

internal interface IEnemyPassScene
{
    void StepWithEnemyPass();
    void StepAfterActors();
    void Publish(
        SpriteFrameBuffer sprites,
        Position16<RoomPixels> camera);
}
