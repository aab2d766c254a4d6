using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Samus.Abilities;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// A shinespark crash echo released from its orbit: the angle it departs along, the echo it carries,
/// and how far out from Samus it has spread.
/// </summary>
internal sealed partial class ShinesparkEchoShotState : SamusShotKindState, IStateGraphNode
{
    internal ShinesparkEchoShotState(TrigonometryAngle angle, ShinesparkCrashEcho echo)
    {
        Angle = angle;
        Echo = Ensure.NotNull(echo);
    }

    internal TrigonometryAngle Angle { get; }

    internal ShinesparkCrashEcho Echo { get; }

    /// <summary>
    /// Starts at zero; the echo moves further out each update.
    /// </summary>
    internal int Radius { get; set; }

    internal override bool AwaitsIgnitionAsFired => false;

    internal override int? NamedLinkPlace => null;

    internal override bool DeletesItselfAfterEnemyHit => false;

    internal override BeamFiredOverLastShot.ReplacedShot ReplacedByBeam =>
        new BeamFiredOverLastShot.ReplacedShot.CrashEcho(Angle);
}
