namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// The common data of every live wave particle. It sits directly under <see cref="SamusShotKindState"/>, and its
/// three sealed members are final here.
/// </summary>
internal abstract partial class SpecialAttackParticleState : SamusShotKindState
{
    /// <summary>
    /// Each state is bound to one particle for its whole life, and the get-only Part cannot be
    /// reassigned after construction.
    /// </summary>
    protected SpecialAttackParticleState(SpecialAttackParticle part) => Part = Ensure.NotNull(part);

    internal SpecialAttackParticle Part { get; }

    /// <summary>A wave has no ignition — it fires fully assembled.</summary>
    internal sealed override bool AwaitsIgnitionAsFired => false;

    /// <summary>Not missile-shaped.</summary>
    internal sealed override int? NamedLinkPlace => null;

    /// <summary>A live wave deletes itself after an enemy hit.</summary>
    internal sealed override bool DeletesItselfAfterEnemyHit => true;
}
