using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Enemies;

/// <summary>
/// Multiplier applied to weapon damage before comparing against Health.
/// A factor is not itself a numeric threshold — the
/// <see href="https://wiki.supermetroid.run/Complete_Beginner%27s_Section#Enemy_Damage_and_Health">weapon-on-enemy formula</see>
/// divides a weapon's damage by two before the damage tables apply
/// (secondary weapons such as missiles and Power Bombs have damage values
/// equal to twice their firepower).  The factor thus composes with the
/// halving: a weapon with damage <c>d</c> delivers <c>(floor(d/2) * halves)</c>
/// against an enemy's Health.
/// </summary>
/// <remarks>
/// Internally stored as half-units (a distinct internal <c>Half</c>/<c>Full</c>/<c>Double</c>
/// representation the single factored path consumes) so equality and serialization have
/// a single canonical form.  Consumers should never read the raw half-count.
/// </remarks>
public readonly partial record struct WeaponDamageFactor
{
    /// <summary>
    /// A record struct compares this field, so equal half counts mean equal factors however they
    /// were built.
    /// </summary>
    private readonly int _halves;

    /// <summary>One half — the vanilla damage-table midpoint.</summary>
    public static WeaponDamageFactor Half { get; } = new(halves: 1);

    /// <summary>One full — the vanilla damage-table top rung (1.0).</summary>
    public static WeaponDamageFactor Full { get; } = new(halves: 2);

    /// <summary>Four halves (2.0) — Speed Booster shinespark contact vs. Spore
    /// Spawn, the only consumer in the vanilla damage table; representable so
    /// future damage sources compose with per-enemy factors.</summary>
    public static WeaponDamageFactor Double { get; } = new(halves: 4);

    /// <summary>Unset / zero reaction = no vanilla entry; distinct from <see cref="Half"/>.</summary>
    public static WeaponDamageFactor None => default;

    /// <summary>
    /// A negative count throws. Zero is accepted and equals None.
    /// </summary>
    internal WeaponDamageFactor(int halves) => _halves = Ensure.AtLeastZero(halves, nameof(halves));

    /// <summary>
    /// default has zero halves, so None and an uninitialized factor both report true.
    /// </summary>
    public bool IsNone => _halves == 0;

    /// <summary>
    /// The damage this factor yields from <paramref name="weaponDamage"/>,
    /// in the same units as Health (after the weapon halving).
    /// </summary>
    public int DamageFrom(int weaponDamage) =>
        (Ensure.AtLeastZero(weaponDamage, nameof(weaponDamage)) / HalvesPerWholeDamage) * _halves;

    /// <summary>
    /// Integer division floors before multiplying. For weapon damage 7: Half gives 3, Full gives 6,
    /// Double gives 12. For 1 every factor gives 0.
    /// </summary>
    private const int HalvesPerWholeDamage = 2;
}
