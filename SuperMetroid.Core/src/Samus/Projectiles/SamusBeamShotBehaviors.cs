using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// Picks the shot behaviour a beam combination fires, charged or uncharged.
/// </summary>
internal static partial class SamusBeamShotBehaviors {

	/// <summary>
	/// Arms are tried in order. The Spazer-with-Plasma arm must stay first, since those
	/// combinations can also carry Wave. Wave alone gives UnchargedWaveBeamTrail uncharged,
	/// WaveBeamTrail charged.
	/// </summary>
	public static SamusShotFiring Resolve(bool charged, SamusBeamCombination combination) =>
		combination switch {
			_ when combination.PairsSpazerWithPlasma => SamusBeamShotBehaviorDefinitions.Unauthored.ShotBehavior(combination, charged),
			_ when !combination.HasWave => SamusShotBehaviors.Beam,
			_ when !charged && !combination.HasSpazer && !combination.HasPlasma => SamusShotBehaviors.UnchargedWaveBeamTrail,
			_ => SamusShotBehaviors.WaveBeamTrail,
		};
}
