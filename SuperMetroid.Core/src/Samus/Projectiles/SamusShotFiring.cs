using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Samus.Projectiles;

/// How a kind of shot is fired into the slot that holds it.
internal abstract partial class SamusShotFiring : IStateGraphNode
{
    /// <summary>
    /// Each kind decides what firing does to the occupant, and behaviors install themselves into
    /// it.
    /// </summary>
    internal abstract void Fire(SamusProjectileOccupant held);
}

/// What a loaded kind of shot says about itself.
internal abstract partial class SamusShotKindState : IStateGraphNode
{
    internal abstract bool AwaitsIgnitionAsFired { get; }

    internal abstract int? NamedLinkPlace { get; }

    internal abstract bool DeletesItselfAfterEnemyHit { get; }

    internal abstract Compatibility.BeamFiredOverLastShot.ReplacedShot ReplacedByBeam { get; }
}
