/*
 * Wraps the aim direction read from Samus's current pose as a transition shot, and FromPose yields
 * null when the pose gives no aim direction.
 */
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.Core.Samus;

public readonly partial record struct SamusTransitionShot : IStateGraphNode
{
    internal SamusTransitionShot(SamusProjectileDirection aim) { Aim = aim; }
    public SamusProjectileDirection Aim { get; }
    internal static SamusTransitionShot? FromPose(SamusState samus) =>
        SamusPoseMetadata.ReadAimDirection(samus) is SamusProjectileDirection aim
            ? new SamusTransitionShot(aim)
            : null;
}
