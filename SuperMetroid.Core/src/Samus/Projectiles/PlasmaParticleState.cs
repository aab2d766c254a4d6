using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>Orbiting state of a Plasma special attack particle, starting at the particle's orbit start with radius 40.</summary>
internal sealed partial class PlasmaParticleState : OrbitingParticleState
{
    /// <summary>Initialises the state for the given particle and turn per update.</summary>
    public PlasmaParticleState(SpecialAttackParticle part, TrigonometryAngle turnPerUpdate)
        : base(part, part.OrbitStart, 40, turnPerUpdate)
    {
    }

    /// <summary>Current phase of the Plasma ring.</summary>
    internal PlasmaRingPhase Phase { get; set; }
}
