using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Projectiles;

[StateGraph, StateGraph]
[StateGraphArgument("part")]
[StateGraphArgument("turnPerUpdate")]
[StateGraphArgument("partner")]
[StateGraphRestoreOrder("(part)")]
[StateGraphRestoreOrder("(turnPerUpdate)")]
[StateGraphRestoreOrder("(partner)")]
[StateGraphRestoreOrder(nameof(Phase))]
[StateGraphRestoreOrder(nameof(Partner))]
internal sealed partial class SpazerParticleState : OrbitingParticleState
{
    /// <summary>
    /// Starts circling Samus at the particle's orbit start, paired with <paramref name="partner"/>,
    /// the particle that turns the same way.
    /// </summary>
    public SpazerParticleState(SpecialAttackParticle part, TrigonometryAngle turnPerUpdate, SamusProjectile partner)
        : base(part, part.OrbitStart, BeamComboDefinitions.SpazerCirclingRadius, turnPerUpdate)
    {
        Partner = Ensure.NotNull(partner);
    }

    /// <summary>
    /// Every particle begins in Orbit.
    /// </summary>
    internal SpazerComboPhase Phase { get; set; } = SpazerComboPhase.Orbit;

    /// <summary>
    /// Particles with SpazerTrail always leave trails; the others leave them only while Falling.
    /// </summary>
    internal bool LeavesTrails => Part.SpazerTrail || Phase == SpazerComboPhase.Falling;

    [StateGraph]
    internal SamusProjectile Partner { get; }
}
