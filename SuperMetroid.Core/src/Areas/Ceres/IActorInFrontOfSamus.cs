using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Areas.Ceres;

/// <summary>
/// An actor drawn over Samus, after her sprites, while the room shows it.
/// </summary>
internal interface IActorInFrontOfSamus
{
    void DrawInFrontOfSamus(
        SpriteFrameBuffer sprites,
        EnemyPresentation presentation,
        Position16<RoomPixels> camera);
}
