/*
 * Holds an enemy's per-weapon responses and resolves a beam combination to one of them. ForBeam
 * maps each of the twelve authored combinations to a slot of the Power, Spazer or Plasma family.
 * It hands the four Spazer+Plasma combinations to UnauthoredBeamVulnerability.Response together
 * with a table that pairs each of them with an ordnance response.
 */
using System;
using SuperMetroid.Core;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Enemies;

/// <summary>
/// An enemy's vulnerabilities per weapon. Each beam family answers for its
/// plain, wave, ice and ice+wave combinations; Spazer+Plasma combinations
/// have no entry of their own and take an ordnance response instead.
/// </summary>
public sealed partial record EnemyVulnerabilities(
	EnemyBeamFamilyVulnerability Power,
	EnemyBeamFamilyVulnerability Spazer,
	EnemyBeamFamilyVulnerability Plasma,
	EnemyWeaponVulnerability ChargedBeam,
	EnemyOrdnanceVulnerability Ordnance,
	EnemyContactVulnerability Contact)
{
	/// <summary>
	/// Returns the record already stored on the room enemy definition rather than building a new
	/// one.
	/// </summary>
	public static EnemyVulnerabilities Of(RoomEnemyDefinition definition)
		=> definition.Vulnerability;

	/// <summary>
	/// Wave, Ice and IceWave pick the matching slot of the family named by the combination's
	/// leading beam; an undefined enum value throws ArgumentOutOfRangeException.
	/// </summary>
	internal EnemyWeaponVulnerability ForBeam(SamusBeamCombination combination)
		=> combination switch
		{
			SamusBeamCombination.Power => Power.Plain,
			SamusBeamCombination.Wave => Power.Wave,
			SamusBeamCombination.Ice => Power.Ice,
			SamusBeamCombination.IceWave => Power.IceWave,
			SamusBeamCombination.Spazer => Spazer.Plain,
			SamusBeamCombination.SpazerWave => Spazer.Wave,
			SamusBeamCombination.SpazerIce => Spazer.Ice,
			SamusBeamCombination.SpazerIceWave => Spazer.IceWave,
			SamusBeamCombination.Plasma => Plasma.Plain,
			SamusBeamCombination.PlasmaWave => Plasma.Wave,
			SamusBeamCombination.PlasmaIce => Plasma.Ice,
			SamusBeamCombination.PlasmaIceWave => Plasma.IceWave,
			SamusBeamCombination.SpazerPlasma
				or SamusBeamCombination.SpazerPlasmaWave
				or SamusBeamCombination.SpazerPlasmaIce
				or SamusBeamCombination.SpazerPlasmaIceWave
				=> UnauthoredBeamVulnerability.Response(
					combination,
					UnauthoredResponses),
			_ => throw new ArgumentOutOfRangeException(nameof(combination), combination, "Undefined beam combination."),
		};

	/// <summary>
	/// Rebuilt on every read from this record's Ordnance: SpazerPlasma pairs with Missile, adding
	/// Wave gives SuperMissile, adding Ice gives Bomb, and adding both gives PowerBomb.
	/// </summary>
	private System.Collections.Generic.Dictionary<
		SamusBeamCombination,
		EnemyWeaponVulnerability> UnauthoredResponses
		=> new()
		{
			[SamusBeamCombination.SpazerPlasma]
				= Ordnance.Missile,
			[SamusBeamCombination.SpazerPlasmaWave]
				= Ordnance.SuperMissile,
			[SamusBeamCombination.SpazerPlasmaIce]
				= Ordnance.Bomb,
			[SamusBeamCombination.SpazerPlasmaIceWave]
				= Ordnance.PowerBomb,
		};
}
