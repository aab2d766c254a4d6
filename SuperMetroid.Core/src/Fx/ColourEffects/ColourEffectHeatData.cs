using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Fx.ColourEffects;

/// <summary>Heat damage and its sound in heated rooms.</summary>
public static partial class ColourEffectHeatData
{
	/// <summary>Heat damage per update: a quarter of an energy unit.</summary>
	public static readonly EnergyAmount DamagePerUpdate = EnergyAmount.FromEnergyFraction(1, 4);

	/// <summary>When the heat damage sound plays: every 8 updates.</summary>
	public static readonly UpdateCadence HeatDamageSound = new(period: 8, phase: 0);

	public static readonly SoundRequestPriority DamageSoundPriority = SoundRequestPriority.Normal;

	/// <summary>
	/// A const, so other assemblies compile its value in and must be rebuilt when it changes.
	/// </summary>
	public const int DamageSoundEnergyThreshold = 70;
}
