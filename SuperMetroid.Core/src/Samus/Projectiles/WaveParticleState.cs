namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// A live wave particle with its lifetime of 600 updates.
/// </summary>
internal sealed partial class WaveParticleState : SpecialAttackParticleState
{
    /// <summary>
    /// Each particle gets its own countdown, created at 600 when this state is built rather than
    /// shared between particles.
    /// </summary>
    internal UpdateCountdown Lifetime { get; } = UpdateCountdown.Lasting(600);

    public WaveParticleState(SpecialAttackParticle part) : base(part)
    {
    }

    /// <inheritdoc/>
    internal override SuperMetroid.Core.Compatibility.BeamFiredOverLastShot.ReplacedShot ReplacedByBeam =>
        new SuperMetroid.Core.Compatibility.BeamFiredOverLastShot.ReplacedShot.SpecialAttackParticle(SuperMetroid.Core.Spatial.TrigonometryAngle.Zero);
}
