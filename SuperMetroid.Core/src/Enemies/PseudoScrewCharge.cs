using System.Runtime.CompilerServices;
using SuperMetroid.Core.Samus.Colours;
using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.Core.Enemies;

/// <summary>Bundles the projectile system and colours needed to spend a pseudo
/// screw attack charge.</summary>
internal readonly partial record struct PseudoScrewCharge(SamusProjectileSystem Projectiles, SamusColours Colours)
{
	/// <summary>
	/// Holds no charge count itself; it forwards its stored colours with the given Samus state.
	/// </summary>
	internal void Spend(Samus.SamusState samus) => Projectiles.Firing.ConsumePseudoScrewCharge(Colours, samus);
}
