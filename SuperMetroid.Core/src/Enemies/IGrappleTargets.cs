/*
 * Resolves a grapple endpoint in room pixels to an optional enemy collision.
 */
using SuperMetroid.Core.Samus.Grapple;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies;

internal interface IGrappleTargets
{
    GrappleEnemyCollision? ResolveGrappleEndpoint(
        Position16<RoomPixels> endpoint);
}
