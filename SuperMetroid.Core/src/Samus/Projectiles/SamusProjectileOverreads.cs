using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus.Abilities;
using SuperMetroid.Core.Samus.Poses;

namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// The PC's unauthored reads of the <see cref="SamusProjectilePlayback">loaded projectile playback</see>,
/// gathered on one node (so a node-set walk finds them all). Overreads are PC manners, not RNG
/// slots, so they live apart from the playback — the loaded shape the rebuild re-serializes — and
/// from the bank, the pure description of art the overreads read past.
/// </summary>
public sealed partial class SamusProjectileOverreads : IStateGraphNode
{
	/// <summary>
	/// All five overreads are taken together; none is optional, and none can be replaced
	/// afterwards.
	/// </summary>
	internal SamusProjectileOverreads(
		SpaceTimeProgressionOverwrite<SamusProjectileSegmentBeat, ProgressionOverwrite> spaceTimeOverwrite,
		ChainsawFuseAnimationShift<SamusProjectileSegmentBeat> chainsawFuseShift,
		PostureAdmissionBeyondTransitions<SamusPoseId> postureAdmission,
		UnauthoredBeamFiring<SamusBeamCombination> unauthoredBeamFiring,
		DrainedCrashEchoDepartures<SamusPoseId, ShinesparkDepartureAngles> drainedCrashDepartures)
	{
		SpaceTimeOverwrite = Ensure.NotNull(spaceTimeOverwrite);
		ChainsawFuseShift = Ensure.NotNull(chainsawFuseShift);
		PostureAdmission = Ensure.NotNull(postureAdmission);
		UnauthoredBeamFiring = Ensure.NotNull(unauthoredBeamFiring);
		DrainedCrashDepartures = Ensure.NotNull(drainedCrashDepartures);
	}

	/// <summary>
	/// Get-only and set only in the constructor, so every node-set walk over this node finds the
	/// same five overreads.
	/// </summary>
	internal SpaceTimeProgressionOverwrite<SamusProjectileSegmentBeat, ProgressionOverwrite> SpaceTimeOverwrite
	{
		get;
	}

	internal ChainsawFuseAnimationShift<SamusProjectileSegmentBeat> ChainsawFuseShift
	{
		get;
	}

	internal PostureAdmissionBeyondTransitions<SamusPoseId> PostureAdmission
	{
		get;
	}

	internal UnauthoredBeamFiring<SamusBeamCombination> UnauthoredBeamFiring
	{
		get;
	}

	internal DrainedCrashEchoDepartures<SamusPoseId, ShinesparkDepartureAngles> DrainedCrashDepartures
	{
		get;
	}
}
