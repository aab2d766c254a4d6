using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// How much damage a projectile starts with: either one shot of a beam
/// (<see cref="BeamShot"/>) or a fixed amount of its own (<see cref="Own"/>).
/// </summary>
internal abstract partial record SamusProjectileStartingDamage
{
    /// <summary>The projectile's <em>starting</em> damage, as this case describes it.</summary>
    internal abstract int Damage { get; }

    /// <summary>One shot of one of the player's own beams; tripled while charged.</summary>
    internal sealed partial record BeamShot(SamusBeamCombination Beams, bool Charged) : SamusProjectileStartingDamage
    {
        /// <summary>
        /// A combination missing from the table throws rather than dealing zero damage; a found
        /// amount triples when charged, so an uncharged 20 becomes 60.
        /// </summary>
        internal override int Damage => SamusProjectileDamageDefinitions.UnchargedBeamDamage
            .TryGetValue(Beams, out int damage)
            ? Charged ? damage * SamusProjectileDamageDefinitions.ChargedBeamDamageMultiplier : damage
            : throw new System.InvalidOperationException($"{Beams} has no beam shot kind of its own.");
    }

    /// <summary>Not a beam shot at all: starting damage is just this amount.</summary>
    internal sealed partial record Own(int Value) : SamusProjectileStartingDamage
    {
        /// <summary>
        /// Returned as given, with no table lookup, charge multiplier or range check.
        /// </summary>
        internal override int Damage => Value;
    }
}
