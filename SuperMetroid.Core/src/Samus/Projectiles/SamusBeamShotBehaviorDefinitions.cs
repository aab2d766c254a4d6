/*
 * Maps each beam combination that pairs Spazer with Plasma to an uncharged and a charged shot
 * behaviour; SamusBeamShotBehaviors.Resolve consults this table before its Wave checks, so these
 * four combinations never reach those checks.
 */
using System.Collections.Generic;
using System.Collections.Immutable;

using SuperMetroid.Core;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// The shot behaviours of the beam combinations that pair Spazer with Plasma, uncharged and charged.
/// </summary>
internal static partial class SamusBeamShotBehaviorDefinitions {

	/// <summary>
	/// Both dictionaries key the same four combinations; the first holds the uncharged entries, the
	/// second the charged ones, where SpazerPlasmaWave and SpazerPlasmaIce share ChargedChainsaw.
	/// </summary>
	internal static readonly UnauthoredBeamShotBehaviors<SamusBeamCombination, SamusShotFiring> Unauthored = new(
		new Dictionary<SamusBeamCombination, SamusShotFiring> {
			[SamusBeamCombination.SpazerPlasma] = SamusShotBehaviors.UnchargedSpazerPlasma,
			[SamusBeamCombination.SpazerPlasmaWave] = SamusShotBehaviors.ChainsawPowerBomb,
			[SamusBeamCombination.SpazerPlasmaIce] = SamusShotBehaviors.Spacetime,
			[SamusBeamCombination.SpazerPlasmaIceWave] = SamusShotBehaviors.UnchargedAllBeams,
		},
		new Dictionary<SamusBeamCombination, SamusShotFiring> {
			[SamusBeamCombination.SpazerPlasma] = SamusShotBehaviors.ChargedSpazerPlasma,
			[SamusBeamCombination.SpazerPlasmaWave] = SamusShotBehaviors.ChargedChainsaw,
			[SamusBeamCombination.SpazerPlasmaIce] = SamusShotBehaviors.ChargedChainsaw,
			[SamusBeamCombination.SpazerPlasmaIceWave] = SamusShotBehaviors.MurderBeam,
		});

}
