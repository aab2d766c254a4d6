/*
 * Pairs an enemy projectile body with an offset that only this assembly can set.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.YappingMaws;

public sealed partial class YappingMawLink
{
    internal YappingMawLink(EnemyProjectile body) =>
        Body = body;

    public EnemyProjectile Body { get; }

    public Offset16<RoomPixels> Offset { get; internal set; }
}
