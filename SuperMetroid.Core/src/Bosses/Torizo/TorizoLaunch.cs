/*
 * Pairs a launch's left and right segments with a right-facing offset and velocity, producing a
 * projectile definition for either facing.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Torizo;

internal sealed partial record TorizoLaunch(
    TorizoProjectileSegment MovingLeft,
    TorizoProjectileSegment MovingRight,
    Offset16<RoomPixels> Offset,
    PixelVelocity<RoomPixels> BaseVelocity)
{
    /// <summary>
    /// Right keeps the stored values; any other direction takes the left segment, the mirrored
    /// offset and the X-reversed velocity.
    /// </summary>
    internal TorizoRandomizedProjectileDefinition Toward(HorizontalDirection direction) =>
        direction == HorizontalDirection.Right
            ? new TorizoRandomizedProjectileDefinition(MovingRight, Offset, BaseVelocity)
            : new TorizoRandomizedProjectileDefinition(
                MovingLeft, Offset.MirroredX(), BaseVelocity.ReversedX());
}
