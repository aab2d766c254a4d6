using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>Mutable motion state for special attack particles that orbit at a radius.</summary>
internal abstract partial class OrbitingParticleState : SpecialAttackParticleState
{
    /// <summary>
    /// Backing field so the constructor and the Radius setter apply the same nonnegative check.
    /// </summary>
    private int radiusValue;

    /// <summary>Initialises the state with a script-selected start angle and nonnegative radius.</summary>
    protected OrbitingParticleState(SpecialAttackParticle part, TrigonometryAngle angle, int radius, TrigonometryAngle turnPerUpdate)
        : base(part)
    {
        Angle = angle;
        radiusValue = Ensure.AtLeastZero(radius, nameof(radius));
        TurnPerUpdate = turnPerUpdate;
    }
    /// <summary>Current turning angle.</summary>
    internal TrigonometryAngle Angle { get; set; }
    /// <summary>Current coverage radius in room pixels.</summary>
    internal int Radius { get => radiusValue; set => radiusValue = Ensure.AtLeastZero(value, nameof(value)); }
    /// <summary>Signed angle added by each <see cref="Turn"/> call.</summary>
    internal TrigonometryAngle TurnPerUpdate { get; set; }

    /// <summary>Advances by one settings-specific turn.</summary>
    internal void Turn() => Angle += TurnPerUpdate;

    /// <summary>
    /// When a beam shot replaces this particle, only the current angle carries over; radius and
    /// turn per update are dropped.
    /// </summary>
    internal sealed override BeamFiredOverLastShot.ReplacedShot ReplacedByBeam
        => new BeamFiredOverLastShot.ReplacedShot.SpecialAttackParticle(Angle);
}
